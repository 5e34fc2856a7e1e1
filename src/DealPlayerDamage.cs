/*
 * Damages the object named Player when it enters this 2D trigger, then waits out a cooldown
 * counted in frames, not seconds. Update raises currDelay by one per frame and sets readyBool at
 * timeDelay. A hit clears both values.
 */
using UnityEngine;

[System.Serializable]
public class DealPlayerDamage : MonoBehaviour
{
	public GameObject targetPlayer;
	public AudioController audioCont;
	public float damageAmount = 1;
	public float timeDelay = 40;
	public bool readyBool = false;
	public string triggerSound;
	
	private float currDelay;
	
	public void Start()
	{
		targetPlayer = GameObject.Find( "Player" );
		audioCont = ( ( AudioController )( targetPlayer.GetComponent( typeof(AudioController) ) ) );
		triggerSound = "blahblahblah";
	}
	
	public void Update()
	{
		currDelay += 1;
		if ( currDelay >= timeDelay )
		{
			readyBool = true;
		}
	}
	
	public void changeDelay( float newDelay  )
	{
		timeDelay = newDelay;
	}
	
	public void OnTriggerEnter2D( Collider2D col  )
	{
		if ( readyBool && col.gameObject.name == "Player" )
		{
			readyBool = false;
			currDelay = 0;
			Debug.Log( damageAmount );
			PlayerRelated target = ( ( PlayerRelated )( col.GetComponent( typeof(PlayerRelated) ) ) );
			// The int cast truncates, so a damageAmount of 1.7 deals 1.
			target.playerHealthDown( ( int )( damageAmount ) );
			// Start always sets this placeholder value, so a sound plays only if triggerSound is
			// changed later.
			if ( triggerSound != "blahblahblah" )
			{
				Debug.Log( ( "playing sound " + triggerSound ) );
				audioCont.playEnemySFX( triggerSound );
			}
		}
	}
}
