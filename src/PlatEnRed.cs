using UnityEngine;

/// <summary>
/// Red platform starts hidden or shown as set in the scene.
/// </summary>
public class PlatEnRed : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
		
	}//End of Start
	
	// Update is called once per frame
	public virtual void Update () {
		
	}//End of Update
		/// <summary>
		/// Shows the sprite; needs a SpriteRenderer on this object, or this throws.
		/// </summary>
		public virtual void platRed(){
				((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).enabled = true;
		}
}//End of class
