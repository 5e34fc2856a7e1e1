// Stand-in for the Xbox pad library XInputDotNetPure: no device is read; GamePad.GetState returns
// the state that the host last set for that pad with GamePad.SetState.
namespace XInputDotNetPure
{
	public enum PlayerIndex { One, Two, Three, Four }

	// Released comes first, so a state with nothing set has every button released.
	public enum ButtonState { Released, Pressed }

	public struct GamePadThumbStick
	{
		public float X;
	}

	public struct GamePadThumbSticks
	{
		public GamePadThumbStick Left;
	}

	public struct GamePadButtons
	{
		public ButtonState A, B, X, Y;
	}

	public struct GamePadTriggers
	{
		public float Left, Right;
	}

	public struct GamePadState
	{
		public GamePadThumbSticks ThumbSticks;
		public GamePadButtons Buttons;
		public GamePadTriggers Triggers;
	}

	public static class GamePad
	{
		static readonly GamePadState[] pads = new GamePadState[4];

		public static GamePadState GetState(PlayerIndex playerIndex)
		{
			return pads[(int)playerIndex];
		}

		public static void SetState(PlayerIndex playerIndex, GamePadState state)
		{
			pads[(int)playerIndex] = state;
		}
	}
}
