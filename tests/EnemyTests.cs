/*
 * Checks enemy AI behaviour: patrolling, engaging and chasing, attacks gated by range and
 * cooldown, per-kind attack animations, hits that count only after a delay, and death cleanup. The
 * tests move the player by position, run steps of input, and watch the RedWizard, clones and
 * attack colliders. Wizard is found by name on each access, so it becomes null once the enemy is
 * destroyed.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static GameObject Wizard { get { return GameObject.Find("RedWizard"); } }
	static PlayerRelated Stats { get { return Game.Get<PlayerRelated>("Player"); } }

	static float Distance()
	{
		return Vector3.Distance(Wizard.transform.position, Game.Player.transform.position);
	}

	[Fact]
	public void PatrolsThenEngagesChasesAndDisengages()
	{
		Game.Level();
		float patrol = Wizard.transform.position.x;
		Game.Play("20");
		Assert.NotEqual(patrol, Wizard.transform.position.x);
		// After 20 steps the wizard has left its start but is still inside its patrol band of 42.5
		// to 47.5.
		Assert.InRange(Wizard.transform.position.x, 42.5f, 47.5f);

		// From 12 units away the wizard logs "engaging" and, after 200 steps, stops 3 to 4 units
		// from the player.
		Game.PutPlayerAt(Wizard.transform.position.x - 12);
		Assert.Contains("engaging", Game.Output("200"));
		Assert.InRange(Distance(), 3, 4);

		// Moving the player 21 units beyond the wizard makes it log "disengaging" within one step
		// and not follow.
		Game.PutPlayerAt(Wizard.transform.position.x - 21);
		Assert.Contains("disengaging", Game.Output(""));
		Assert.True(Distance() > 20);
	}

	[Fact]
	public void WizardAttacksInRangeOnlyOffCooldownAndBushPlaysItsSound()
	{
		Game.Level();
		Game.PutPlayerAt(Wizard.transform.position.x - 4.5f);
		// For the first 140 steps in range no punch clone appears, even with the player 4.5 units
		// away.
		Game.Play("140");
		Assert.Null(GameObject.Find("Punch(Clone)"));
		bool punched = false, animated = false;
		// Each step is checked separately because the punch clone and the attacking flag last only
		// part of the attack.
		for (int i = 0; i < 100; i++)
		{
			Game.Play("");
			punched |= GameObject.Find("Punch(Clone)") != null;
			animated |= Wizard.GetComponent<Animator>().GetBool("isAttacking");
		}
		Assert.True(punched);
		Assert.True(animated);
		Assert.True(Stats.curHealth < 6);

		AudioController sound = Game.Get<AudioController>("Player");
		// The room is set to yellow because the bush's sound comes from the yellow enemy list,
		// index 0.
		sound.currRoom = Room.yellowRoom;
		Game.PutPlayerAt(GameObject.Find("Bush").transform.position.x + 3);
		Game.Play("150");
		Assert.Same(sound.enemyYellowList[0], Game.Get<AudioSource>("EnemySource").clip);
	}

	[Fact]
	public void OtherKindsAttackEachTheirOwnWayAndPutTheColliderBack()
	{
		Game.Level();
		Game.Play("150");
		// The yellow attack slides out to x 7, the blue one stretches to 2 high, and the bat's
		// widens to 6. Each collider returns to x 0 and scale 1 afterwards.
		Assert.Equal(7f, Attack("YellowWizard", "Fireball(Clone)", attack => attack.localPosition.x));
		Assert.Equal(2f, Attack("BlueWizard", "Tide(Clone)", attack => attack.localScale.y));
		Assert.Equal(6f, Attack("BookBat", null, attack => attack.localScale.x));
	}

	// Stands the player in the enemy's attack range through one attack; checks that the clone was
	// thrown and that the attack collider ends as it began, and gives the most the measure reached.
	static float Attack(string enemy, string clone, Func<Transform, float> measure)
	{
		// The attack collider is a separate object named after the enemy with "Attack" appended.
		Transform attack = GameObject.Find(enemy + "Attack").transform;
		Game.PutPlayerAt(attack.position.x - 4.5f);
		// An attack with no clone counts as thrown from the start.
		bool thrown = clone == null;
		float most = measure(attack);
		for (int i = 0; i < 120; i++)
		{
			Game.Play("");
			thrown |= clone != null && GameObject.Find(clone) != null;
			most = Math.Max(most, measure(attack));
		}
		Assert.True(thrown);
		Assert.Equal(0f, attack.localPosition.x);
		Assert.Equal(1f, attack.localScale.x);
		Assert.Equal(1f, attack.localScale.y);
		return most;
	}

	[Fact]
	public void HandHitsCountOnlyAfterTheDelayAndTheFourthKillsTheWizard()
	{
		Game.Level();
		// The stats are set explicitly so the hit count needed to kill does not depend on the
		// scene's values.
		Wizard.GetComponent<EnemyAI>().setStats(40, 50, 5, 4, 0.05f, 100000);
		Game.PutPlayerAt(Wizard.transform.position.x - 5.5f);
		// Health starts at 3 so that the refill to 6 on the kill is visible.
		Stats.curHealth = 3;
		// The first punch is swallowed by the delay, so it does not count as a hit.
		Game.Play("X", "250");
		for (int hit = 1; hit <= 3; hit++)
			Game.Play("X", "300");
		Assert.NotNull(Wizard);
		Assert.False(Stats.redSwitch);
		// The fourth counted hit kills the wizard, removes its attack collider, sets redSwitch and
		// restores health to 6.
		Game.Play("X", "20");
		Assert.Null(Wizard);
		Assert.Null(GameObject.Find("RedWizardAttack"));
		Assert.True(Stats.redSwitch);
		Assert.Equal(6, Stats.curHealth);
	}

	[Fact]
	public void AnEnemyKilledMidAttackTakesItsThrownObjectAlong()
	{
		Game.Level();
		GameObject wizard = GameObject.Find("YellowWizard");
		Game.PutPlayerAt(wizard.transform.position.x - 4.5f);
		for (int i = 0; i < 300 && GameObject.Find("Fireball(Clone)") == null; i++)
			Game.Play("");
		Assert.NotNull(GameObject.Find("Fireball(Clone)"));
		// A damage of 50 is enough to kill the wizard outright, and the fireball must vanish with
		// it.
		wizard.GetComponent<EnemyAI>().takeDamage(50);
		Game.Play("20");
		Assert.Null(GameObject.Find("YellowWizard"));
		Assert.Null(GameObject.Find("Fireball(Clone)"));
	}

	[Fact]
	public void AttackColliderHurtsThePlayerOnceItsCooldownHasRun()
	{
		Game.Level();
		DealPlayerDamage damage = Game.Get<DealPlayerDamage>("RedWizardAttack");
		Transform attack = damage.transform;
		Game.PutPlayerAt(attack.position.x);
		Game.Play("");
		// Standing on the collider costs one health, 6 down to 5, and the bar shows the matching
		// texture.
		Assert.Equal(5, Stats.curHealth);
		Assert.Same(Stats.five, Stats.healthbar.texture);

		// With a long delay, leaving for 100 steps and coming back is not enough to be hit again.
		damage.changeDelay(1000);
		Game.PutPlayerAt(attack.position.x - 10);
		Game.Play("100");
		Game.PutPlayerAt(attack.position.x);
		Game.Play("");
		Assert.Equal(5, Stats.curHealth);
	}
}
