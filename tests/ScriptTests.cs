/*
 * Checks the smaller scene scripts: the riding platform, the colour or mono body sprites, the
 * flytrap animator, the colour platforms, pad logging, the debug bars, Hand self-removal, the
 * target finder, and the menu and credits scenes. Each test loads a scene, drives it with input
 * lines or with "send" lines that call a method on a named object, and then reads the resulting
 * objects or the console output.
 */
using Host;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	[Fact]
	public void PlayerRidesAPlatformWhileInsideItsTrigger()
	{
		Game.Level();
		Game.Play("40 left");
		// Inside the lift's trigger the player is parented to the Lift transform.
		Assert.Same(GameObject.Find("Lift").transform, Game.Player.transform.parent);
		float inside = Game.Player.transform.position.x;
		Game.Play("30 left");
		Assert.Null(Game.Player.transform.parent);
		// 30 steps left at 0.2 per step move 6 units, and leaving the trigger clears the parent.
		Assert.Equal(inside - 6, Game.Player.transform.position.x, 3);
	}

	[Fact]
	public void BodyPartsShowColourOrMonoByTheSwitches()
	{
		Game.Level();
		animationScript body = Game.Get<animationScript>("PLAYER");
		SpriteRenderer torso = Game.Get<SpriteRenderer>("torso"), leg = Game.Get<SpriteRenderer>("fLoLeg"), head = Game.Get<SpriteRenderer>("head");
		Assert.Same(body.torsoMono, torso.sprite);
		body.redSwitch = true;
		body.blueSwitch = true;
		body.yellowSwitch = true;
		Game.Play("");
		Assert.Same(body.torsoColor, torso.sprite);
		Assert.Same(body.lowlegColor, leg.sprite);
		Assert.Same(body.headColor, head.sprite);
		// Turning blue off alone reverts the lower leg to mono while the torso stays in colour.
		body.blueSwitch = false;
		Game.Play("");
		Assert.Same(body.lowlegMono, leg.sprite);
		Assert.Same(body.torsoColor, torso.sprite);
	}

	[Fact]
	public void FlytrapAnimatorFollowsInRange()
	{
		Game.Level();
		Game.Get<animatonFlytrap>("Flytrap").inRange = true;
		Game.Play("");
		Assert.True(Game.Get<Animator>("Flytrap").GetBool("Proximity"));
		Game.Get<animatonFlytrap>("Flytrap").inRange = false;
		Game.Play("");
		Assert.False(Game.Get<Animator>("Flytrap").GetBool("Proximity"));
	}

	[Fact]
	public void ColourPlatformsShowTheirSprites()
	{
		Game.Level();
		// "send" lines call the named method on the named object, one line per platform.
		Game.Play("send PlatRed platRed", "send PlatBlue platBlue", "send PlatYellow platYellow");
		Assert.True(Game.Get<SpriteRenderer>("PlatRed").enabled);
		Assert.True(Game.Get<SpriteRenderer>("PlatBlue").enabled);
		Assert.True(Game.Get<SpriteRenderer>("PlatYellow").enabled);
	}

	[Fact]
	public void ControllerLogsThePad()
	{
		Game.Level();
		// A single input line holding the stick and every button must produce each log entry.
		string log = Game.Output("left A B X Y RT");
		foreach (string line in new[] { "Left Stick", "Pressed A", "Pressed B", "Pressed X", "Pressed Y", "Right Trigger" })
			Assert.Contains(line, log);
	}

	[Fact]
	public void DebugBarsFollowTheKeysAndSpecialRefillsEveryTwoSeconds()
	{
		Game.Level();
		healthScript bars = Game.Get<healthScript>("DebugBars");
		// After 7 steps of z, health is 0 and the zero texture is shown.
		Game.Play("7 key:z");
		Assert.Equal(0, bars.health);
		Assert.Same(bars.zero, bars.healthbar.texture);
		Game.Play("key:x");
		Assert.Same(bars.one, bars.healthbar.texture);
		// After 8 more steps of x, health ends at 6.
		Game.Play("8 key:x");
		Assert.Equal(6, bars.health);
		Game.Play("2 key:c");
		Assert.Same(bars.speight, bars.specialbar.texture);
		// 101 steps with no key raise special from 8 to 9 and show the nine texture.
		Game.Play("101");
		Assert.Equal(9, bars.special);
		Assert.Same(bars.spnine, bars.specialbar.texture);
	}

	[Fact]
	public void HandRemovesItselfWhenAnotherHandTouchesIt()
	{
		Game.Level();
		// The Hand has touched the Player's own box, which is no Hand.
		Assert.NotNull(Game.Get<Hand>("Hand"));
		// A second object named Hand is placed at the player's position so the colliders touch.
		GameObject other = new GameObject("Hand");
		other.AddComponent<Collider2D>();
		other.transform.position = Game.Player.transform.position;
		Game.Play("");
		Assert.Null(Game.Get<Hand>("Hand"));
	}

	[Fact]
	public void ExampleFindsThePlayer()
	{
		Game.Level();
		Assert.Same(Game.Player, Game.Get<Example>("Example").target);
	}

	[Fact]
	public void MenuButtonsLoadTheirLevels()
	{
		Scenes.Load("mainmenu");
		Game.Play("send Credits OnMouseDown");
		Assert.NotNull(GameObject.Find("Back"));
		// Credits leads to a Back button, and Back then Play opens the level, where 30 steps right
		// take the player past x 5.
		Game.Play("send Back OnMouseDown", "send Play OnMouseDown", "30 right");
		Assert.True(Game.Player.transform.position.x > 5);
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		Scenes.Load("mainmenu");
		// Scenes.Play returns false once Quit has ended the game.
		Assert.False(Scenes.Play("send Quit OnMouseDown"));
	}

	[Fact]
	public void CreditsAreDrawn()
	{
		Scenes.Load("credits");
		// The credits are written to the console, so one step is captured and searched for the
		// expected lines.
		string screen = Game.Output("");
		Assert.Contains("Alex Rowan - Visionary - Game Designer\n", screen);
		Assert.Contains("Kendall Pryce - Words and Stuff", screen);
	}
}
