/*
 * Checks PlayerRelated's health and energy pools: the bar textures follow each change, both pools
 * are capped, and health at or below zero loads the main menu.
 */
using UnityEngine;
using Xunit;

public class PlayerRelatedTests
{
	static PlayerRelated Stats { get { return Game.Get<PlayerRelated>("Player"); } }

	[Fact]
	public void HealthDownShowsTheBarForTheNewValue()
	{
		Game.Level();
		// 6 - 2 = 4, and the health bar shows the texture for four.
		Stats.playerHealthDown(2);
		Assert.Equal(4, Stats.curHealth);
		Assert.Same(Stats.four, Stats.healthbar.texture);
	}

	[Fact]
	public void BarsArePlacedAtStartAndBothPoolsAreCapped()
	{
		Game.Level();
		// The positions are compared as strings rather than as float vectors.
		Assert.Equal(new Vector3(0.01f, 0.9f, 0).ToString(), Stats.healthbar.transform.position.ToString());
		Assert.Equal(new Vector3(0.01f, 0.8f, 0).ToString(), Stats.specialbar.transform.position.ToString());
		Stats.playerHealthDown(1);
		// 6 - 1 + 3 would be 8, so health is capped at 6.
		Stats.playerHealthUp(3);
		Assert.Equal(6, Stats.curHealth);
		Assert.Same(Stats.six, Stats.healthbar.texture);
		Stats.playerEnergyDown(2);
		Assert.Same(Stats.speight, Stats.specialbar.texture);
		// Energy goes 10 - 2 = 8, then 8 + 4 would be 12, which is capped at 10.
		Stats.playerEnergyUp(4);
		Assert.Equal(10, Stats.curEnergy);
		Assert.Same(Stats.spten, Stats.specialbar.texture);
	}

	[Fact]
	public void GameOverLoadsTheMainMenuWhenHealthReachesZeroOrBelow()
	{
		Game.Level();
		// 6 - 5 leaves 1, so the player survives the next step.
		Stats.playerHealthDown(5);
		Game.Play("");
		Assert.NotNull(Game.Player);
		// Health goes to -1, which also counts as game over, so the player is gone and the menu's
		// Play button exists.
		Stats.playerHealthDown(2);
		Game.Play("");
		Assert.Null(Game.Player);
		Assert.NotNull(GameObject.Find("Play"));
	}
}
