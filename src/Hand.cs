using UnityEngine;

/// <summary>
/// Empty per-frame hooks; only the trigger handler below does anything.
/// </summary>
public class Hand : MonoBehaviour {

		// Use this for initialization
		public virtual void Start () {
	
		}//End of Start
	
		// Update is called once per frame
		public virtual void Update () {
	
		}//End of Update

		/// <summary>
		/// The lowercase name and the Collider parameter mean Unity does not call this as a 2D
		/// trigger message.
		/// </summary>
		public virtual void onTriggerEnter2D(Collider t){
				if(t.collider.name == "Hand")
						Destroy(this);
				Debug.Log (t.collider.name);
		}

		public virtual void onTriggerExit2D(Collider t){
				
		}
}//End of class
