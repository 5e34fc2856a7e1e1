using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Sends each kind of sound to its own AudioSource and picks clips by the current room from arrays
/// filled in the inspector. The array order must match the indices used here.
/// </summary>
[Serializable]
public class AudioController : MonoBehaviour
{
	public Room currRoom;
	public String currSFX;
	
	public AudioClip currBGEx;
	
	public AudioSource sourceBG;
	public AudioSource sourceEX;
	
	public AudioSource sourcePlayerSFX;
	public AudioSource sourceEnemySFX;
	public AudioSource sourceRoomSFX;
	public AudioSource sourceNarrative;
	public bool onWater = false;
	
	public AudioClip[] roomBGList;
	public AudioClip[] roomExList;
	
	public AudioClip[] playerBlue;
	public AudioClip[] playerRed;
	public AudioClip[] playerYellow;
	public AudioClip[] playerBlack;
	
	public AudioClip[] enemyBlueList;
	public AudioClip[] enemyYellowList;
	public AudioClip[] enemyRedList;
	
	public AudioClip[] variousRoomList;
	public AudioClip[] narrativeList;
	
	/// <summary>
	/// Play begins in blackRoom, so that room's music is chosen before the first frame.
	/// </summary>
	public void  Start (){
		currRoom = Room.blackRoom;
		switchBG();
	}
	
	public void  Update (){
	}
	
	/// <summary>
	/// Stops the running music first, so the clip swap below never cuts in mid-playback on a source
	/// that is still playing.
	/// </summary>
	public void  switchBG (){
		if (sourceBG.isPlaying){
			sourceBG.Stop();
		}
		if (sourceEX.isPlaying && sourceEX != null){
			sourceEX.Stop();
		}
		// Only the blue and yellow rooms set an ambient clip; every other room has none.
		sourceEX.audio.clip = null;
		var t = currRoom;
		if (t == (Room.redRoom)) {
			sourceBG.audio.clip = roomBGList[0];
		} else if (t == (Room.blueRoom)) {
			sourceBG.audio.clip = roomBGList[1];
			sourceEX.audio.clip = roomExList[0];
		} else if (t == (Room.yellowRoom)) {
			sourceBG.audio.clip = roomBGList[2];
			sourceEX.audio.clip = roomExList[1];
		} else if (t == (Room.blackRoom)) {
			if (((PlayerRelated)GetComponent(typeof(PlayerRelated))).redSwitch && !((PlayerRelated)GetComponent(typeof(PlayerRelated))).blueSwitch && !((PlayerRelated)GetComponent(typeof(PlayerRelated))).yellowSwitch){
				sourceBG.audio.clip = roomBGList[4];
			}
			else if (((PlayerRelated)GetComponent(typeof(PlayerRelated))).redSwitch && !((PlayerRelated)GetComponent(typeof(PlayerRelated))).blueSwitch && ((PlayerRelated)GetComponent(typeof(PlayerRelated))).yellowSwitch){
				sourceBG.audio.clip = roomBGList[5];
			}
			else if (((PlayerRelated)GetComponent(typeof(PlayerRelated))).redSwitch && ((PlayerRelated)GetComponent(typeof(PlayerRelated))).blueSwitch && ((PlayerRelated)GetComponent(typeof(PlayerRelated))).yellowSwitch){
				sourceBG.audio.clip = roomBGList[6];
			}
			else if (!((PlayerRelated)GetComponent(typeof(PlayerRelated))).redSwitch && !((PlayerRelated)GetComponent(typeof(PlayerRelated))).blueSwitch && !((PlayerRelated)GetComponent(typeof(PlayerRelated))).yellowSwitch){
				sourceBG.audio.clip = roomBGList[3];
			}
			
		}
		// The ambient source plays only when it holds a clip.
		if (sourceEX.audio.clip != null){
			sourceEX.Play();
			
			Debug.Log("hey where the music");
		}
		// Index 3 is the blackRoom music with no colours unlocked. It ignores the listener volume,
		// and Unity clamps AudioSource volume to 0..1, so a value of 3 plays at full volume.
		if (sourceBG.audio.clip == roomBGList[3]){
			sourceBG.ignoreListenerVolume = true;
			sourceBG.volume = 3;
		}
		else{
			sourceBG.ignoreListenerVolume = false;
		}
		
		sourceBG.Play();
	}
	
	/// <summary>
	/// The names "NarrOne" to "NarrNine" map to narrativeList 0 to 8, so the list needs at least
	/// nine entries. An unknown name replays whatever clip is already set.
	/// </summary>
	public void  playNarrative (String sound){
		if (sourceNarrative.isPlaying){
			sourceNarrative.Stop();
		}
		var t = sound;
		if (t == "NarrOne") {
			sourceNarrative.audio.clip = narrativeList[0];
		} else if (t == "NarrTwo") {
			sourceNarrative.audio.clip = narrativeList[1];
		} else if (t == "NarrThree") {
			sourceNarrative.audio.clip = narrativeList[2];
		} else if (t == "NarrFour") {
			sourceNarrative.audio.clip = narrativeList[3];
		} else if (t == "NarrFive") {
			sourceNarrative.audio.clip = narrativeList[4];
		} else if (t == "NarrSix") {
			sourceNarrative.audio.clip = narrativeList[5];
		} else if (t == "NarrSeven") {
			sourceNarrative.audio.clip = narrativeList[6];
		} else if (t == "NarrEight") {
			sourceNarrative.audio.clip = narrativeList[7];
		} else if (t == "NarrNine") {
			sourceNarrative.audio.clip = narrativeList[8];
		}
		sourceNarrative.Play();
	}
	
	/// <summary>
	/// The int overload of Random.Range excludes its upper bound, so t is 1, 2 or 3. onWater picks
	/// the water footstep set instead of the dry one.
	/// </summary>
	public void  playWalk (){
		int t = default(int);
		t = UnityEngine.Random.Range(1, 4);
		if (!onWater){
			var x = t;
			if (x == 1) {
				playPlayerSFX("walk1");
			} else if (x == 2) {
				playPlayerSFX("walk2");
			} else if (x == 3) {
				playPlayerSFX("walk3");
			} else {
			}
		}
		else{
			var y = t;
			if (y == 1) {
				playPlayerSFX("waterwalk1");
			} else if (y == 2) {
				playPlayerSFX("waterwalk2");
			} else if (y == 3) {
				playPlayerSFX("waterwalk3");
			} else {
			}
		}
	}
	
	/// <summary>
	/// "book" and "bush" draw 1 to 3, and "water" draws 1 to 4; the upper bound is exclusive, so
	/// each is one past the last move sound. The number is appended to the move name, giving for example "waterMove3". Any
	/// other enemy name plays nothing.
	/// </summary>
	public void  enemyWalk (String enemy){
		int t = default(int);
		if (RuntimeServices.EqualityOperator(enemy, "book")){
			t = UnityEngine.Random.Range(1, 4);
			playEnemySFX((("bookMove") + t));
		}
		else if (RuntimeServices.EqualityOperator(enemy, "bush")){
			t = UnityEngine.Random.Range(1, 4);
			playEnemySFX((("bushMove") + t));
		}
		else if (RuntimeServices.EqualityOperator(enemy, "water")){
			t = UnityEngine.Random.Range(1, 5);
			playEnemySFX((("waterMove") + t));
		}
	}
	
	/// <summary>
	/// Each effect name is recognised only in its own room: "chand" in red, "elec" in blue, "vine1"
	/// to "vine3" in yellow. Anywhere else the clip stays unchanged and the previous one replays.
	/// </summary>
	public void  playEnviroSFX (String sound){
		if (sourceRoomSFX.isPlaying){
			sourceRoomSFX.Stop();
		}
		var r = currRoom;
		if (r == (Room.redRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "chand")) {
				sourceRoomSFX.audio.clip = variousRoomList[0];
			}
		} else if (r == (Room.blueRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "elec")) {
				sourceRoomSFX.audio.clip = variousRoomList[1];
			}
		} else if (r == (Room.yellowRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "vine1")) {
				sourceRoomSFX.audio.clip = variousRoomList[2];
			} else if (RuntimeServices.EqualityOperator(t, "vine2")) {
				sourceRoomSFX.audio.clip = variousRoomList[3];
			} else if (RuntimeServices.EqualityOperator(t, "vine3")) {
				sourceRoomSFX.audio.clip = variousRoomList[4];
			}
		}
		sourceRoomSFX.Play();
	}
	
	/// <summary>
	/// Red maps to enemyRedList 0 to 3, blue to enemyBlueList 0 to 9, and yellow to enemyYellowList
	/// 0 to 4. Each array must be at least that long. In blackRoom no clip is chosen, and whatever
	/// clip the source holds is played.
	/// </summary>
	public void  playEnemySFX (String sound){
		if (sourceEnemySFX != null){
			if (sourceEnemySFX.isPlaying){
				sourceEnemySFX.Stop();
			}
			if (currRoom == Room.redRoom){
				var t = sound;
				if (RuntimeServices.EqualityOperator(t, "bookAttack")) {
					sourceEnemySFX.audio.clip = enemyRedList[0];
				} else if (RuntimeServices.EqualityOperator(t, "bookMove1")) {
					sourceEnemySFX.audio.clip = enemyRedList[1];
				} else if (RuntimeServices.EqualityOperator(t, "bookMove2")) {
					sourceEnemySFX.audio.clip = enemyRedList[2];
				} else if (RuntimeServices.EqualityOperator(t, "bookMove3")) {
					sourceEnemySFX.audio.clip = enemyRedList[3];
				} else {
				}
			}
			else if (currRoom == Room.blueRoom){
				var t = sound;
				if (RuntimeServices.EqualityOperator(t, "jacketAttack1")) {
					sourceEnemySFX.audio.clip = enemyBlueList[0];
				} else if (RuntimeServices.EqualityOperator(t, "jacketAttack2")) {
					sourceEnemySFX.audio.clip = enemyBlueList[1];
				} else if (RuntimeServices.EqualityOperator(t, "jacketDie")) {
					sourceEnemySFX.audio.clip = enemyBlueList[2];
				} else if (RuntimeServices.EqualityOperator(t, "jacketMove")) {
					sourceEnemySFX.audio.clip = enemyBlueList[3];
				} else if (RuntimeServices.EqualityOperator(t, "waterAttack1")) {
					sourceEnemySFX.audio.clip = enemyBlueList[4];
				} else if (RuntimeServices.EqualityOperator(t, "waterAttack2")) {
					sourceEnemySFX.audio.clip = enemyBlueList[5];
				} else if (RuntimeServices.EqualityOperator(t, "waterMove1")) {
					sourceEnemySFX.audio.clip = enemyBlueList[6];
				} else if (RuntimeServices.EqualityOperator(t, "waterMove2")) {
					sourceEnemySFX.audio.clip = enemyBlueList[7];
				} else if (RuntimeServices.EqualityOperator(t, "waterMove3")) {
					sourceEnemySFX.audio.clip = enemyBlueList[8];
				} else if (RuntimeServices.EqualityOperator(t, "waterMove4")) {
					sourceEnemySFX.audio.clip = enemyBlueList[9];
				} else {
				}
			}
			else if (currRoom == Room.yellowRoom){
				var t = sound;
				if (RuntimeServices.EqualityOperator(t, "bushAttack")) {
					sourceEnemySFX.audio.clip = enemyYellowList[0];
				} else if (RuntimeServices.EqualityOperator(t, "bushMove1")) {
					sourceEnemySFX.audio.clip = enemyYellowList[1];
				} else if (RuntimeServices.EqualityOperator(t, "bushMove2")) {
					sourceEnemySFX.audio.clip = enemyYellowList[2];
				} else if (RuntimeServices.EqualityOperator(t, "bushMove3")) {
					sourceEnemySFX.audio.clip = enemyYellowList[3];
				} else if (RuntimeServices.EqualityOperator(t, "venusAttack")) {
					sourceEnemySFX.audio.clip = enemyYellowList[4];
				} else {
				}
			}
			sourceEnemySFX.Play();
		}
	}
	
	/// <summary>
	/// currSFX records the last requested name, even when the current room has no clip for it.
	/// </summary>
	public void  playPlayerSFX (String sound){
		currSFX = sound;
		if (sourcePlayerSFX.isPlaying){
			if (!RuntimeServices.EqualityOperator(sound, "walk1") && !RuntimeServices.EqualityOperator(sound, "walk2") && !RuntimeServices.EqualityOperator(sound, "walk3") && !RuntimeServices.EqualityOperator(sound, "waterwalk1") && !RuntimeServices.EqualityOperator(sound, "waterwalk2") && !RuntimeServices.EqualityOperator(sound, "waterwalk3")){
				sourcePlayerSFX.Stop();
			}
		}
		// All four room arrays share indices 0 to 15 for the common names (walk, big, punch, dead,
		// crit, minor). Extras follow: yellow uses 16 to 18, blue 16 to 20, and black 16 to 17. A
		// name with no entry in the room keeps the previous clip.
		var r = currRoom;
		if (r == (Room.redRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "walk1")) {
				sourcePlayerSFX.audio.clip = playerRed[0];
			} else if (RuntimeServices.EqualityOperator(t, "walk2")) {
				sourcePlayerSFX.audio.clip = playerRed[1];
			} else if (RuntimeServices.EqualityOperator(t, "walk3")) {
				sourcePlayerSFX.audio.clip = playerRed[2];
			} else if (RuntimeServices.EqualityOperator(t, "big1")) {
				sourcePlayerSFX.audio.clip = playerRed[3];
			} else if (RuntimeServices.EqualityOperator(t, "big2")) {
				sourcePlayerSFX.audio.clip = playerRed[4];
			} else if (RuntimeServices.EqualityOperator(t, "big3")) {
				sourcePlayerSFX.audio.clip = playerRed[5];
			} else if (RuntimeServices.EqualityOperator(t, "punch1")) {
				sourcePlayerSFX.audio.clip = playerRed[6];
			} else if (RuntimeServices.EqualityOperator(t, "punch2")) {
				sourcePlayerSFX.audio.clip = playerRed[7];
			} else if (RuntimeServices.EqualityOperator(t, "punch3")) {
				sourcePlayerSFX.audio.clip = playerRed[8];
			} else if (RuntimeServices.EqualityOperator(t, "dead1")) {
				sourcePlayerSFX.audio.clip = playerRed[9];
			} else if (RuntimeServices.EqualityOperator(t, "dead2")) {
				sourcePlayerSFX.audio.clip = playerRed[10];
			} else if (RuntimeServices.EqualityOperator(t, "crit1")) {
				sourcePlayerSFX.audio.clip = playerRed[11];
			} else if (RuntimeServices.EqualityOperator(t, "crit2")) {
				sourcePlayerSFX.audio.clip = playerRed[12];
			} else if (RuntimeServices.EqualityOperator(t, "minor1")) {
				sourcePlayerSFX.audio.clip = playerRed[13];
			} else if (RuntimeServices.EqualityOperator(t, "minor2")) {
				sourcePlayerSFX.audio.clip = playerRed[14];
			} else if (RuntimeServices.EqualityOperator(t, "minor3")) {
				sourcePlayerSFX.audio.clip = playerRed[15];
			} else {
			}
		} else if (r == (Room.yellowRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "walk1")) {
				sourcePlayerSFX.audio.clip = playerYellow[0];
			} else if (RuntimeServices.EqualityOperator(t, "walk2")) {
				sourcePlayerSFX.audio.clip = playerYellow[1];
			} else if (RuntimeServices.EqualityOperator(t, "walk3")) {
				sourcePlayerSFX.audio.clip = playerYellow[2];
			} else if (RuntimeServices.EqualityOperator(t, "big1")) {
				sourcePlayerSFX.audio.clip = playerYellow[3];
			} else if (RuntimeServices.EqualityOperator(t, "big2")) {
				sourcePlayerSFX.audio.clip = playerYellow[4];
			} else if (RuntimeServices.EqualityOperator(t, "big3")) {
				sourcePlayerSFX.audio.clip = playerYellow[5];
			} else if (RuntimeServices.EqualityOperator(t, "punch1")) {
				sourcePlayerSFX.audio.clip = playerYellow[6];
			} else if (RuntimeServices.EqualityOperator(t, "punch2")) {
				sourcePlayerSFX.audio.clip = playerYellow[7];
			} else if (RuntimeServices.EqualityOperator(t, "punch3")) {
				sourcePlayerSFX.audio.clip = playerYellow[8];
			} else if (RuntimeServices.EqualityOperator(t, "dead1")) {
				sourcePlayerSFX.audio.clip = playerYellow[9];
			} else if (RuntimeServices.EqualityOperator(t, "dead2")) {
				sourcePlayerSFX.audio.clip = playerYellow[10];
			} else if (RuntimeServices.EqualityOperator(t, "crit1")) {
				sourcePlayerSFX.audio.clip = playerYellow[11];
			} else if (RuntimeServices.EqualityOperator(t, "crit2")) {
				sourcePlayerSFX.audio.clip = playerYellow[12];
			} else if (RuntimeServices.EqualityOperator(t, "minor1")) {
				sourcePlayerSFX.audio.clip = playerYellow[13];
			} else if (RuntimeServices.EqualityOperator(t, "minor2")) {
				sourcePlayerSFX.audio.clip = playerYellow[14];
			} else if (RuntimeServices.EqualityOperator(t, "minor3")) {
				sourcePlayerSFX.audio.clip = playerYellow[15];
			} else if (RuntimeServices.EqualityOperator(t, "sunflowerMount")) {
				sourcePlayerSFX.audio.clip = playerYellow[16];
			} else if (RuntimeServices.EqualityOperator(t, "sunflowerDismount")) {
				sourcePlayerSFX.audio.clip = playerYellow[17];
			} else if (RuntimeServices.EqualityOperator(t, "projectile")) {
				sourcePlayerSFX.audio.clip = playerYellow[18];
			} else {
			}
		} else if (r == (Room.blueRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "walk1")) {
				sourcePlayerSFX.audio.clip = playerBlue[0];
			} else if (RuntimeServices.EqualityOperator(t, "walk2")) {
				sourcePlayerSFX.audio.clip = playerBlue[1];
			} else if (RuntimeServices.EqualityOperator(t, "walk3")) {
				sourcePlayerSFX.audio.clip = playerBlue[2];
			} else if (RuntimeServices.EqualityOperator(t, "big1")) {
				sourcePlayerSFX.audio.clip = playerBlue[3];
			} else if (RuntimeServices.EqualityOperator(t, "big2")) {
				sourcePlayerSFX.audio.clip = playerBlue[4];
			} else if (RuntimeServices.EqualityOperator(t, "big3")) {
				sourcePlayerSFX.audio.clip = playerBlue[5];
			} else if (RuntimeServices.EqualityOperator(t, "punch1")) {
				sourcePlayerSFX.audio.clip = playerBlue[6];
			} else if (RuntimeServices.EqualityOperator(t, "punch2")) {
				sourcePlayerSFX.audio.clip = playerBlue[7];
			} else if (RuntimeServices.EqualityOperator(t, "punch3")) {
				sourcePlayerSFX.audio.clip = playerBlue[8];
			} else if (RuntimeServices.EqualityOperator(t, "dead1")) {
				sourcePlayerSFX.audio.clip = playerBlue[9];
			} else if (RuntimeServices.EqualityOperator(t, "dead2")) {
				sourcePlayerSFX.audio.clip = playerBlue[10];
			} else if (RuntimeServices.EqualityOperator(t, "crit1")) {
				sourcePlayerSFX.audio.clip = playerBlue[11];
			} else if (RuntimeServices.EqualityOperator(t, "crit2")) {
				sourcePlayerSFX.audio.clip = playerBlue[12];
			} else if (RuntimeServices.EqualityOperator(t, "minor1")) {
				sourcePlayerSFX.audio.clip = playerBlue[13];
			} else if (RuntimeServices.EqualityOperator(t, "minor2")) {
				sourcePlayerSFX.audio.clip = playerBlue[14];
			} else if (RuntimeServices.EqualityOperator(t, "minor3")) {
				sourcePlayerSFX.audio.clip = playerBlue[15];
			} else if (RuntimeServices.EqualityOperator(t, "projectile")) {
				sourcePlayerSFX.audio.clip = playerBlue[16];
			} else if (RuntimeServices.EqualityOperator(t, "waterwalk1")) {
				sourcePlayerSFX.audio.clip = playerBlue[17];
			} else if (RuntimeServices.EqualityOperator(t, "waterwalk2")) {
				sourcePlayerSFX.audio.clip = playerBlue[18];
			} else if (RuntimeServices.EqualityOperator(t, "waterwalk3")) {
				sourcePlayerSFX.audio.clip = playerBlue[19];
			} else if (RuntimeServices.EqualityOperator(t, "wave")) {
				sourcePlayerSFX.audio.clip = playerBlue[20];
			} else {
			}
		} else if (r == (Room.blackRoom)) {
			var t = sound;
			if (RuntimeServices.EqualityOperator(t, "walk1")) {
				sourcePlayerSFX.audio.clip = playerBlack[0];
			} else if (RuntimeServices.EqualityOperator(t, "walk2")) {
				sourcePlayerSFX.audio.clip = playerBlack[1];
			} else if (RuntimeServices.EqualityOperator(t, "walk3")) {
				sourcePlayerSFX.audio.clip = playerBlack[2];
			} else if (RuntimeServices.EqualityOperator(t, "big1")) {
				sourcePlayerSFX.audio.clip = playerBlack[3];
			} else if (RuntimeServices.EqualityOperator(t, "big2")) {
				sourcePlayerSFX.audio.clip = playerBlack[4];
			} else if (RuntimeServices.EqualityOperator(t, "big3")) {
				sourcePlayerSFX.audio.clip = playerBlack[5];
			} else if (RuntimeServices.EqualityOperator(t, "punch1")) {
				sourcePlayerSFX.audio.clip = playerBlack[6];
			} else if (RuntimeServices.EqualityOperator(t, "punch2")) {
				sourcePlayerSFX.audio.clip = playerBlack[7];
			} else if (RuntimeServices.EqualityOperator(t, "punch3")) {
				sourcePlayerSFX.audio.clip = playerBlack[8];
			} else if (RuntimeServices.EqualityOperator(t, "dead1")) {
				sourcePlayerSFX.audio.clip = playerBlack[9];
			} else if (RuntimeServices.EqualityOperator(t, "dead2")) {
				sourcePlayerSFX.audio.clip = playerBlack[10];
			} else if (RuntimeServices.EqualityOperator(t, "crit1")) {
				sourcePlayerSFX.audio.clip = playerBlack[11];
			} else if (RuntimeServices.EqualityOperator(t, "crit2")) {
				sourcePlayerSFX.audio.clip = playerBlack[12];
			} else if (RuntimeServices.EqualityOperator(t, "minor1")) {
				sourcePlayerSFX.audio.clip = playerBlack[13];
			} else if (RuntimeServices.EqualityOperator(t, "minor2")) {
				sourcePlayerSFX.audio.clip = playerBlack[14];
			} else if (RuntimeServices.EqualityOperator(t, "minor3")) {
				sourcePlayerSFX.audio.clip = playerBlack[15];
			} else if (RuntimeServices.EqualityOperator(t, "projectile")) {
				sourcePlayerSFX.audio.clip = playerBlack[16];
			} else if (RuntimeServices.EqualityOperator(t, "wave")) {
				sourcePlayerSFX.audio.clip = playerBlack[17];
			} else {
			}
		}
		sourcePlayerSFX.Play();
	}
	
	/// <summary>
	/// Unity runs this trigger message as a coroutine because it returns IEnumerator. The log lines
	/// print the collider name on every entry.
	/// </summary>
	public IEnumerator OnTriggerEnter2D (Collider2D t){
		Debug.Log((t.name + "Audio"));
		Debug.Log("Audio");
		var x = t.name;
		// Each trigger comes in pairs. Entering it sets the destination room and restarts the
		// music, then after 0.5 s the collider is renamed to its reverse. The next crossing of the
		// same collider therefore leads back the other way. Without the delay, the rename would
		// happen within the same contact.
		if (x == "triLibrarytoHub") {
			currRoom = Room.blackRoom;
			switchBG();
			yield return new WaitForSeconds(0.5f);
			t.name = "triHubtoLibrary";
		} else if (x == "triHubtoLibrary") {
			currRoom = Room.redRoom;
			switchBG();
			yield return new WaitForSeconds(0.5f);
			t.name = "triLibrarytoHub";
		} else if (x == "triGardentoHub") {
			currRoom = Room.blackRoom;
			switchBG();
			yield return new WaitForSeconds(0.5f);
			t.name = "triHubtoGarden";
		} else if (x == "triHubtoGarden") {
			currRoom = Room.yellowRoom;
			switchBG();
			yield return new WaitForSeconds(0.5f);
			t.name = "triGardentoHub";
		} else if (x == "triBluetoHub") {
			currRoom = Room.blackRoom;
			switchBG();
			yield return new WaitForSeconds(0.5f);
			t.name = "triHubtoBlue";
		} else if (x == "triHubtoBlue") {
			currRoom = Room.blueRoom;
			switchBG();
			yield return new WaitForSeconds(0.5f);
			t.name = "triBluetoHub";
		}
	}
	
	
}
