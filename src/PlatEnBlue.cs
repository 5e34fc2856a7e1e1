using UnityEngine;

/// <summary>
/// Blue platform starts hidden or shown as set in the scene.
/// </summary>
public class PlatEnBlue : MonoBehaviour {
		// Use this for initialization
		public virtual void Start () {
		}//End of Start
	
		// Update is called once per frame
		public virtual void Update () {
		}//End of Update
		
		/// <summary>
		/// Shows the sprite; needs a SpriteRenderer on this object, or this throws.
		/// </summary>
		public virtual void platBlue(){
				((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).enabled = true;
		}
}//End of class
