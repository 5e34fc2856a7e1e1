/*
 * Makes this object a child of any trigger tagged Platform it enters, so it rides along with it.
 */
using UnityEngine;

[System.Serializable]
public class Collision : MonoBehaviour
{
	public void OnTriggerEnter( Collider t  )
	{
		Debug.Log( ( "On trigger enter in " + this.gameObject.name ) );
		if ( t.gameObject.tag == "Platform" )
		{
			this.gameObject.transform.parent = t.gameObject.transform;
			Debug.Log( "Parented" );
		}
	}
	
	public void OnTriggerExit( Collider t  )
	{
		Debug.Log( ( "On trigger exit in " + this.gameObject.name ) );
		if ( t.gameObject.tag == "Platform" )
		{
			// On exit the object moves to the scene root, not back to any parent it had before.
			this.gameObject.transform.parent = null;
			Debug.Log( "Unparented" );
		}
	}
}
