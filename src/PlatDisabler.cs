using UnityEngine;

/// <summary>
/// Placeholder component with empty Start and Update hooks.
/// </summary>
public class PlatDisabler : MonoBehaviour {
		// Use this for initialization
		public virtual void Start () {
	
		}//End of Start
	
		// Update is called once per frame
		public virtual void Update () {
	
		}//End of Update
}//End of class
