/*
 * Polls the first XInput gamepad every frame and logs the left stick direction, the four face
 * buttons and the right trigger. It only reports input and changes nothing else.
 */
using UnityEngine;
using XInputDotNetPure;

[System.Serializable]
public class Controller : MonoBehaviour
{
	public GamePadState state = new GamePadState();

	public void Start()
	{
		
	}
	
	public void Update()
	{
		state = GamePad.GetState( PlayerIndex.One );
		// The 0.5 thresholds ignore small stick and trigger values, so a slight push logs nothing.
		if ( state.ThumbSticks.Left.X > 0.5f )
		{
			Debug.Log( "Right Stick" );
		}
		if ( state.ThumbSticks.Left.X < -0.5f )
		{
			Debug.Log( "Left Stick" );
		}
		if ( state.Buttons.A == ButtonState.Pressed )
		{
			Debug.Log( "Pressed A" );
		}
		if ( state.Buttons.B == ButtonState.Pressed )
		{
			Debug.Log( "Pressed B" );
		}
		if ( state.Buttons.Y == ButtonState.Pressed )
		{
			Debug.Log( "Pressed Y" );
		}
		if ( state.Buttons.X == ButtonState.Pressed )
		{
			Debug.Log( "Pressed X" );
		}
		if ( state.Triggers.Right > 0.5f )
		{
			Debug.Log( "Right Trigger" );
		}
	}
}
