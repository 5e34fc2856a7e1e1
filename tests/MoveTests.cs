/*
 * Checks the player controls: stick walking and facing, jumping only from land, punching with the
 * Hand, colour-unlocked specials that cost energy, and sprinting that spends energy per full
 * second. The tests feed input lines through Game and Scenes and read the position, the Hand's
 * local offset, the energy and the last effect name on the player's AudioController.
 */
using Host;
using UnityEngine;
using Xunit;

public class MoveTests
{
	static move Walk { get { return Game.Get<move>("Player"); } }
	static PlayerRelated Stats { get { return Game.Get<PlayerRelated>("Player"); } }
	static AudioController Sound { get { return Game.Get<AudioController>("Player"); } }
	static Transform Hand { get { return GameObject.Find("Hand").transform; } }
	static Vector3 Position { get { return Game.Player.transform.position; } }

	[Fact]
	public void StickWalksAndTurnsThePlayerWithAWalkSound()
	{
		Game.Level();
		float start = Position.x;
		Game.Play("10 right");
		// Ten steps right move the player 2 units, which is 0.2 per step.
		Assert.Equal(start + 2, Position.x, 3);
		// Facing is shown by the sign of localScale.x: 1 for right, -1 for left.
		Assert.Equal(1, Game.Player.transform.localScale.x);
		Assert.Contains(Game.Get<AudioSource>("PlayerSource").clip, Sound.playerBlack[0..3]);
		Assert.StartsWith("walk", Sound.currSFX);
		Assert.True(Game.Get<Animator>("PLAYER").GetBool("move"));
		// An empty line releases the stick, which clears the "move" animator flag.
		Game.Play("");
		Assert.False(Game.Get<Animator>("PLAYER").GetBool("move"));
		// Five steps left move the player back 1 unit, to start + 1.
		Game.Play("5 left");
		Assert.Equal(start + 1, Position.x, 3);
		Assert.Equal(-1, Game.Player.transform.localScale.x);
	}

	[Fact]
	public void AJumpsOnlyFromThePlatformAndTheHoverSpringLandsHim()
	{
		Game.Level();
		float rest = Position.y;
		Assert.Equal(playerState.onLand, Walk.playerCheck);
		Game.Play("A", "10");
		Assert.True(Position.y > rest + 0.5f);
		Assert.Equal(playerState.notOnLand, Walk.playerCheck);
		float rising = Game.Player.GetComponent<Rigidbody2D>().velocity.y;
		// A second A in the air adds no lift, so the upward speed is lower than after the first
		// jump.
		Game.Play("A");
		Assert.True(Game.Player.GetComponent<Rigidbody2D>().velocity.y < rising);
		Game.Play("150");
		// After 150 steps the player is back at the resting height, to one decimal place, and on
		// land again.
		Assert.Equal(rest, Position.y, 1);
		Assert.Equal(playerState.onLand, Walk.playerCheck);
	}

	[Fact]
	public void XPunchesOutFiveAndBackAfterAFifthOfASecond()
	{
		Game.Level();
		Game.Play("X");
		// A punch throws the Hand 5 units out and holds it there through 9 more steps. It returns
		// to 0 on the tenth.
		Assert.Equal(5, Hand.localPosition.x);
		Assert.StartsWith("punch", Sound.currSFX);
		Game.Play("9");
		Assert.Equal(5, Hand.localPosition.x);
		Game.Play("");
		Assert.Equal(0, Hand.localPosition.x);

		// With no energy, X does not move the Hand.
		Stats.curEnergy = 0;
		Game.Play("X");
		Assert.Equal(0, Hand.localPosition.x);
	}

	[Theory]
	[InlineData("Y", "redSwitch", "ExtendedPunch(Clone)", "big")]
	[InlineData("B", "yellowSwitch", "Hadoken(Clone)", "projectile")]
	[InlineData("LT", "blueSwitch", "Wave(Clone)", "wave")]
	public void SpecialNeedsItsSwitchAndCostsOneEnergy(string button, string unlock, string thrown, string sound)
	{
		// The Hand rests at x 1, so the special must bring it back there and not to 0.
		Scenes.Load("level");
		// The rest position is set before the first steps run, so it becomes the position the Hand
		// returns to.
		Hand.localPosition = new Vector3(1, 0, 0);
		Game.Play("50", button, "30");
		Assert.Null(GameObject.Find(thrown));
		Assert.Equal(1, Hand.localPosition.x);

		// The switch is turned on by field name through reflection so one theory covers the three
		// colours.
		typeof(PlayerRelated).GetField(unlock).SetValue(Stats, true);
		Stats.curEnergy = 0;
		// With the switch on but no energy, nothing is thrown and the energy does not go negative.
		Game.Play(button, "30");
		Assert.Null(GameObject.Find(thrown));
		Assert.Equal(0, Stats.curEnergy);

		Stats.curEnergy = 10;
		Game.Play(button);
		Assert.StartsWith(sound, Sound.currSFX);
		Game.Play("25");
		Assert.NotNull(GameObject.Find(thrown));
		Assert.Equal(9, Stats.curEnergy);
		Assert.Same(Stats.spnine, Stats.specialbar.texture);
		Game.Play("60");
		Assert.Null(GameObject.Find(thrown));
		Assert.Equal(1, Hand.localPosition.x);
		// The punch is measured from the rest position: 1 + 5 = 6.
		Game.Play("X");
		Assert.Equal(6, Hand.localPosition.x);
	}

	[Fact]
	public void SprintGoesHalfAgainAsFastForOneEnergyEachFullSecond()
	{
		Game.Level();
		float start = Position.x;
		Game.Play("55 RT right");
		// 55 sprinting steps cover 27.5 units, 0.5 per step, and spend one energy, from 10 to 9.
		Assert.Equal(start + 55 * 0.5f, Position.x, 1);
		Assert.Equal(9, Stats.curEnergy);

		// Two 40-step sprints with a released step between them spend nothing. Neither one lasts a
		// full second on its own.
		Game.Play("40 RT left", "left", "40 RT left");
		Assert.Equal(9, Stats.curEnergy);
	}
}
