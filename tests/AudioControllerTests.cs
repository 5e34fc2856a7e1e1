/*
 * Checks that AudioController picks music, ambience and effect clips by the current room and the
 * player's colour switches, and plays each on its own named AudioSource. Each test loads the
 * level, sets currRoom or a switch directly, calls one public audio method and compares the clip
 * against an index of the controller's clip arrays. Sound, Stats and Source look the objects up
 * again on every access, so they always see the objects of the level loaded last.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AudioControllerTests
{
	static AudioController Sound { get { return Game.Get<AudioController>("Player"); } }
	static PlayerRelated Stats { get { return Game.Get<PlayerRelated>("Player"); } }
	static AudioSource Source(string name) { return Game.Get<AudioSource>(name); }

	[Fact]
	public void StartPlaysTheHubMusicAndEachRoomItsOwnWithItsAmbience()
	{
		Game.Level();
		// Right after load the room is the hub (blackRoom) and the music is index 3. The hub track
		// ignores listener volume, while room tracks do not.
		Assert.Same(Sound.roomBGList[3], Source("MusicSource").clip);
		Assert.True(Source("MusicSource").isPlaying);
		Assert.True(Source("MusicSource").ignoreListenerVolume);
		Sound.currRoom = Room.yellowRoom;
		Sound.switchBG();
		Assert.Same(Sound.roomBGList[2], Source("MusicSource").clip);
		Assert.Same(Sound.roomExList[1], Source("AmbientSource").clip);
		Assert.True(Source("AmbientSource").isPlaying);
		Assert.False(Source("MusicSource").ignoreListenerVolume);
		// Back in the hub the ambience is cleared and stopped, not just swapped.
		Sound.currRoom = Room.blackRoom;
		Sound.switchBG();
		Assert.Null(Source("AmbientSource").clip);
		Assert.False(Source("AmbientSource").isPlaying);
	}

	/// <summary>
	/// Worked cases: red alone gives track 4, red and yellow give 5, and all three give 6. So the
	/// hub track advances with the colours won.
	/// </summary>
	[Theory]
	[InlineData(true, false, false, 4)]
	[InlineData(true, false, true, 5)]
	[InlineData(true, true, true, 6)]
	public void HubMusicFollowsTheColoursWon(bool red, bool blue, bool yellow, int track)
	{
		Game.Level();
		Stats.redSwitch = red;
		Stats.blueSwitch = blue;
		Stats.yellowSwitch = yellow;
		Sound.switchBG();
		Assert.Same(Sound.roomBGList[track], Source("MusicSource").clip);
	}

	[Fact]
	public void WalkingThroughTheLibraryTriggerAndBackChangesTheMusic()
	{
		Game.Level();
		Game.Play("120 right");
		Assert.Equal(Room.redRoom, Sound.currRoom);
		Assert.Same(Sound.roomBGList[0], Source("MusicSource").clip);
		Assert.NotNull(GameObject.Find("triLibrarytoHub"));
		// Walking left back through the renamed trigger returns to the hub and its music. A
		// trigger named the other way exists again afterwards.
		Game.Play("30 left", "25");
		Assert.Equal(Room.blackRoom, Sound.currRoom);
		Assert.Same(Sound.roomBGList[3], Source("MusicSource").clip);
		Assert.NotNull(GameObject.Find("triHubtoLibrary"));
	}

	[Theory]
	[InlineData("triHubtoLibrary", Room.redRoom, "triLibrarytoHub")]
	[InlineData("triHubtoGarden", Room.yellowRoom, "triGardentoHub")]
	[InlineData("triHubtoBlue", Room.blueRoom, "triBluetoHub")]
	public void EachTriggerIsRenamedAfterHalfASecondToLeadBack(string trigger, Room room, string reverse)
	{
		Game.Level();
		Collider2D door = Game.Get<Collider2D>(trigger);
		// The trigger is fired by message, so the test does not depend on walking to the door.
		Game.Player.SendMessage("OnTriggerEnter2D", door);
		Assert.Equal(room, Sound.currRoom);
		// The trigger step plus 25 more is not yet long enough for the rename, but one more step
		// is.
		Game.Play("25");
		Assert.Equal(trigger, door.name);
		Game.Play("");
		Assert.Equal(reverse, door.name);
		Game.Player.SendMessage("OnTriggerEnter2D", door);
		Assert.Equal(Room.blackRoom, Sound.currRoom);
		// The return trip is likewise renamed back once 26 steps have run.
		Game.Play("26");
		Assert.Equal(trigger, door.name);
	}

	[Fact]
	public void PlayerSoundsComeFromTheRoomsListAndUnknownNamesKeepTheClip()
	{
		Game.Level();
		Sound.currRoom = Room.redRoom;
		Sound.playWalk();
		// The range 0..3 covers indices 0, 1 and 2, so any of the first three red walk clips
		// passes.
		Assert.Contains(Source("PlayerSource").clip, Sound.playerRed[0..3]);
		Sound.currRoom = Room.blueRoom;
		Sound.onWater = true;
		Sound.playWalk();
		AudioClip splash = Source("PlayerSource").clip;
		// Walking on water in the blue room uses indices 17 to 19 of playerBlue, and the effect
		// name starts with "waterwalk".
		Assert.Contains(splash, Sound.playerBlue[17..20]);
		Assert.StartsWith("waterwalk", Sound.currSFX);
		Sound.currRoom = Room.redRoom;
		// "wave" has no red-room clip, so the clip stays the splash while currSFX still records
		// the name.
		Sound.playPlayerSFX("wave");
		Assert.Same(splash, Source("PlayerSource").clip);
		Assert.Equal("wave", Sound.currSFX);
	}

	[Fact]
	public void EnemySoundsStopOnlyTheEnemySourceAndKeepTheClipOutsideTheirRoom()
	{
		Game.Level();
		Sound.currRoom = Room.redRoom;
		Sound.playPlayerSFX("punch1");
		// Playing the enemy effect twice must not stop the player source. Only the enemy source is
		// restarted.
		Sound.playEnemySFX("bookAttack");
		Sound.playEnemySFX("bookAttack");
		Assert.True(Source("PlayerSource").isPlaying);
		Assert.Same(Sound.enemyRedList[0], Source("EnemySource").clip);
		Sound.currRoom = Room.yellowRoom;
		// A yellow-room enemy name heard in the red room's clip set leaves the enemy clip
		// unchanged.
		Sound.playEnemySFX("jacketDie");
		Assert.Same(Sound.enemyRedList[0], Source("EnemySource").clip);
	}

	[Theory]
	[InlineData("book", Room.redRoom, "enemyRedList", 1, 3)]
	[InlineData("bush", Room.yellowRoom, "enemyYellowList", 1, 3)]
	[InlineData("water", Room.blueRoom, "enemyBlueList", 6, 4)]
	public void EnemyWalkDrawsEveryMoveSound(string enemy, Room room, string list, int first, int count)
	{
		Game.Level();
		Sound.currRoom = room;
		// A fixed seed makes the 100 random draws repeatable. The test then expects every clip in
		// the range to be drawn at least once and no other clip.
		UnityEngine.Random.seed = 7;
		HashSet<AudioClip> heard = new HashSet<AudioClip>();
		for (int i = 0; i < 100; i++)
		{
			Sound.enemyWalk(enemy);
			heard.Add(Source("EnemySource").clip);
		}
		// The enemy list is read by field name through reflection so one theory covers all three
		// rooms.
		AudioClip[] clips = (AudioClip[])typeof(AudioController).GetField(list).GetValue(Sound);
		// For "water" the range 6..10 gives indices 6 to 9, which are four clips.
		Assert.Equal(new HashSet<AudioClip>(clips[first..(first + count)]), heard);
	}

	[Fact]
	public void RoomEffectsPlayOnlyInTheirOwnRoom()
	{
		Game.Level();
		Sound.currRoom = Room.yellowRoom;
		Sound.playEnviroSFX("vine3");
		Assert.Same(Sound.variousRoomList[4], Source("RoomSource").clip);
		Assert.True(Source("RoomSource").isPlaying);
		// "chand" is not a yellow-room effect, so the room source keeps the vine clip.
		Sound.playEnviroSFX("chand");
		Assert.Same(Sound.variousRoomList[4], Source("RoomSource").clip);
	}

	[Fact]
	public void NarrationPlaysByName()
	{
		Game.Level();
		Sound.playNarrative("NarrNine");
		// "NarrNine" maps to index 8 of the narration list.
		Assert.Same(Sound.narrativeList[8], Source("NarrationSource").clip);
		Assert.True(Source("NarrationSource").isPlaying);
	}
}
