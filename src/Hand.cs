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

		public virtual void OnTriggerEnter2D(Collider2D t){
				if(t.name == "Hand")
						Destroy(this);
				Debug.Log (t.name);
		}

		public virtual void onTriggerExit2D(Collider t){
				
		}
}//End of class
