using UnityEngine;

/// <summary>
/// Looks up the player at start; original is never used here.
/// </summary>
public class Example : MonoBehaviour {
		public GameObject original;
		public GameObject target;
		// Use this for initialization
		public virtual void Start () {
				target = GameObject.Find("Player");
		}//End of start
	
		// Update is called once per frame
		public virtual void Update () {
	
		}//End of update
}//End of class
