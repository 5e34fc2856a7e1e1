/*
 * Plays room music and ambience, narration, and player, enemy and environment sounds through
 * separate AudioSources, picking each clip by the current room and a sound name. currRoom is the
 * shared state: Start sets it to the hub (blackRoom), and OnTriggerEnter2D changes it when a named
 * trigger is crossed, then calls switchBG to restart the music. The play methods map each name to
 * a fixed index in an inspector-filled clip array, so the order of each array must match those
 * indices. A name with no match in the current room leaves the source's previous clip in place,
 * and that clip is played again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AudioController : MonoBehaviour
{
	/// <summary>
	/// Room whose clips are used; every play method except playNarrative branches on it, and the
	/// black room has no enemy or environment mappings.
	/// </summary>
	public Room currRoom;
	/// <summary>
	/// Name last passed to playPlayerSFX, stored before the room lookup, so it is set even when no
	/// clip matched.
	/// </summary>
	public String currSFX;
	
	public AudioClip currBGEx;
	
	/// <summary>
	/// Music source; switchBG stops, reassigns and restarts it on every room change.
	/// </summary>
	public AudioSource sourceBG;
	/// <summary>
	/// Ambience layered over the music; switchBG clears its clip each time and plays it only when
	/// the new room assigned one.
	/// </summary>
	public AudioSource sourceEX;
	
	public AudioSource sourcePlayerSFX;
	public AudioSource sourceEnemySFX;
	public AudioSource sourceRoomSFX;
	public AudioSource sourceNarrative;
	/// <summary>
	/// When true, playWalk asks for waterwalk names instead of walk names.
	/// </summary>
	public bool onWater = false;
	
	/// <summary>
	/// Indices 0 to 2 are the red, blue and yellow room tracks; 3 to 6 are hub tracks chosen from
	/// the PlayerRelated switch flags in switchBG.
	/// </summary>
	public AudioClip[] roomBGList;
	/// <summary>
	/// Index 0 is the blue room ambience and 1 the yellow room ambience.
	/// </summary>
	public AudioClip[] roomExList;
	
	/// <summary>
	/// All four player arrays share indices 0 to 15: walk1 to walk3, big1 to big3, punch1 to
	/// punch3, dead1 and dead2, crit1 and crit2, minor1 to minor3; the indices after that differ
	/// per room and are listed at playPlayerSFX.
	/// </summary>
	public AudioClip[] playerBlue;
	public AudioClip[] playerRed;
	public AudioClip[] playerYellow;
	public AudioClip[] playerBlack;
	
	/// <summary>
	/// Enemy clips per room; the name-to-index layout is listed at playEnemySFX.
	/// </summary>
	public AudioClip[] enemyBlueList;
	public AudioClip[] enemyYellowList;
	public AudioClip[] enemyRedList;
	
	/// <summary>
	/// Index 0 is chand in red, 1 is elec in blue, 2 to 4 are vine1 to vine3 in yellow.
	/// </summary>
	public AudioClip[] variousRoomList;
	/// <summary>
	/// Indices 0 to 8 hold NarrOne to NarrNine in order.
	/// </summary>
	public AudioClip[] narrativeList;
	
	/// <summary>
	/// Starts in the hub room and at once plays the hub track that matches the current
	/// PlayerRelated switches.
	/// </summary>
	public void  Start (){
		currRoom = Room.blackRoom;
		switchBG();
	}
	
	public void  Update (){
	}
	
	/// <summary>
	/// Stops both music sources, assigns music and ambience for currRoom, then restarts them; it
	/// has to run after every change of currRoom, as Start and OnTriggerEnter2D do.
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
		if (currRoom == Room.redRoom) {
			sourceBG.audio.clip = roomBGList[0];
		} else if (currRoom == Room.blueRoom) {
			sourceBG.audio.clip = roomBGList[1];
			sourceEX.audio.clip = roomExList[0];
		} else if (currRoom == Room.yellowRoom) {
			sourceBG.audio.clip = roomBGList[2];
			sourceEX.audio.clip = roomExList[1];
		} else if (currRoom == Room.blackRoom) {
			// Hub music reads the PlayerRelated component on this GameObject: red alone gives
			// index 4, red and yellow give 5, all three give 6, none gives 3. Any other
			// combination, such as blue alone, assigns nothing, so the track already on the source
			// plays again.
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
		// Ambience plays only for rooms that set a clip, since the clip was nulled above.
		if (sourceEX.audio.clip != null){
			sourceEX.Play();
			
			Debug.Log("hey where the music");
		}
		// The no-switch hub track ignores the listener volume and gets volume 3; every other track
		// follows the listener volume again.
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
	/// Stops any narration and plays the clip for NarrOne to NarrNine, whatever the room; an
	/// unknown name keeps the previous clip and restarts it.
	/// </summary>
	public void  playNarrative (String sound){
		if (sourceNarrative.isPlaying){
			sourceNarrative.Stop();
		}
		if (sound == "NarrOne") {
			sourceNarrative.audio.clip = narrativeList[0];
		} else if (sound == "NarrTwo") {
			sourceNarrative.audio.clip = narrativeList[1];
		} else if (sound == "NarrThree") {
			sourceNarrative.audio.clip = narrativeList[2];
		} else if (sound == "NarrFour") {
			sourceNarrative.audio.clip = narrativeList[3];
		} else if (sound == "NarrFive") {
			sourceNarrative.audio.clip = narrativeList[4];
		} else if (sound == "NarrSix") {
			sourceNarrative.audio.clip = narrativeList[5];
		} else if (sound == "NarrSeven") {
			sourceNarrative.audio.clip = narrativeList[6];
		} else if (sound == "NarrEight") {
			sourceNarrative.audio.clip = narrativeList[7];
		} else if (sound == "NarrNine") {
			sourceNarrative.audio.clip = narrativeList[8];
		}
		sourceNarrative.Play();
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so t is 1, 2 or 3 and the empty else
	/// branches are never taken. Only the blue room maps waterwalk names, so in any other room
	/// water footsteps replay the previous player clip.
	/// </summary>
	public void  playWalk (){
		int t = UnityEngine.Random.Range(1, 4);
		if (!onWater){
			if (t == 1) {
				playPlayerSFX("walk1");
			} else if (t == 2) {
				playPlayerSFX("walk2");
			} else if (t == 3) {
				playPlayerSFX("walk3");
			} else {
			}
		}
		else{
			if (t == 1) {
				playPlayerSFX("waterwalk1");
			} else if (t == 2) {
				playPlayerSFX("waterwalk2");
			} else if (t == 3) {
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
		int t;
		if (enemy == "book"){
			t = UnityEngine.Random.Range(1, 4);
			playEnemySFX("bookMove" + t);
		}
		else if (enemy == "bush"){
			t = UnityEngine.Random.Range(1, 4);
			playEnemySFX("bushMove" + t);
		}
		else if (enemy == "water"){
			t = UnityEngine.Random.Range(1, 5);
			playEnemySFX("waterMove" + t);
		}
	}
	
	/// <summary>
	/// A sound maps only in its own room (chand in red, elec in blue, vine1 to vine3 in yellow);
	/// anywhere else, the hub included, the previous environment clip is played again.
	/// </summary>
	public void  playEnviroSFX (String sound){
		if (sourceRoomSFX.isPlaying){
			sourceRoomSFX.Stop();
		}
		if (currRoom == Room.redRoom) {
			if (sound == "chand") {
				sourceRoomSFX.audio.clip = variousRoomList[0];
			}
		} else if (currRoom == Room.blueRoom) {
			if (sound == "elec") {
				sourceRoomSFX.audio.clip = variousRoomList[1];
			}
		} else if (currRoom == Room.yellowRoom) {
			if (sound == "vine1") {
				sourceRoomSFX.audio.clip = variousRoomList[2];
			} else if (sound == "vine2") {
				sourceRoomSFX.audio.clip = variousRoomList[3];
			} else if (sound == "vine3") {
				sourceRoomSFX.audio.clip = variousRoomList[4];
			}
		}
		sourceRoomSFX.Play();
	}
	
	/// <summary>
	/// Does nothing when no enemy source is set. Index layouts: red 0 bookAttack, 1 to 3 bookMove1
	/// to 3; blue 0 and 1 jacketAttack1 and 2, 2 jacketDie, 3 jacketMove, 4 and 5 waterAttack1 and
	/// 2, 6 to 9 waterMove1 to 4; yellow 0 bushAttack, 1 to 3 bushMove1 to 3, 4 venusAttack.
	/// </summary>
	public void  playEnemySFX (String sound){
		if (sourceEnemySFX != null){
			if (sourceEnemySFX.isPlaying){
				sourceEnemySFX.Stop();
			}
			if (currRoom == Room.redRoom){
				if (sound == "bookAttack") {
					sourceEnemySFX.audio.clip = enemyRedList[0];
				} else if (sound == "bookMove1") {
					sourceEnemySFX.audio.clip = enemyRedList[1];
				} else if (sound == "bookMove2") {
					sourceEnemySFX.audio.clip = enemyRedList[2];
				} else if (sound == "bookMove3") {
					sourceEnemySFX.audio.clip = enemyRedList[3];
				} else {
				}
			}
			else if (currRoom == Room.blueRoom){
				if (sound == "jacketAttack1") {
					sourceEnemySFX.audio.clip = enemyBlueList[0];
				} else if (sound == "jacketAttack2") {
					sourceEnemySFX.audio.clip = enemyBlueList[1];
				} else if (sound == "jacketDie") {
					sourceEnemySFX.audio.clip = enemyBlueList[2];
				} else if (sound == "jacketMove") {
					sourceEnemySFX.audio.clip = enemyBlueList[3];
				} else if (sound == "waterAttack1") {
					sourceEnemySFX.audio.clip = enemyBlueList[4];
				} else if (sound == "waterAttack2") {
					sourceEnemySFX.audio.clip = enemyBlueList[5];
				} else if (sound == "waterMove1") {
					sourceEnemySFX.audio.clip = enemyBlueList[6];
				} else if (sound == "waterMove2") {
					sourceEnemySFX.audio.clip = enemyBlueList[7];
				} else if (sound == "waterMove3") {
					sourceEnemySFX.audio.clip = enemyBlueList[8];
				} else if (sound == "waterMove4") {
					sourceEnemySFX.audio.clip = enemyBlueList[9];
				} else {
				}
			}
			else if (currRoom == Room.yellowRoom){
				if (sound == "bushAttack") {
					sourceEnemySFX.audio.clip = enemyYellowList[0];
				} else if (sound == "bushMove1") {
					sourceEnemySFX.audio.clip = enemyYellowList[1];
				} else if (sound == "bushMove2") {
					sourceEnemySFX.audio.clip = enemyYellowList[2];
				} else if (sound == "bushMove3") {
					sourceEnemySFX.audio.clip = enemyYellowList[3];
				} else if (sound == "venusAttack") {
					sourceEnemySFX.audio.clip = enemyYellowList[4];
				} else {
				}
			}
			sourceEnemySFX.Play();
		}
	}
	
	/// <summary>
	/// Resolves the name in the current room's player array and plays it. Indices after 15: yellow
	/// 16 sunflowerMount, 17 sunflowerDismount, 18 projectile; blue 16 projectile, 17 to 19
	/// waterwalk1 to 3, 20 wave; black 16 projectile, 17 wave; red has none.
	/// </summary>
	public void  playPlayerSFX (String sound){
		currSFX = sound;
		if (sourcePlayerSFX.isPlaying){
			// Footstep names skip the explicit Stop of a playing sound, and every other name stops
			// it first; Play is still called for every name at the end.
			if (sound != "walk1" && sound != "walk2" && sound != "walk3" && sound != "waterwalk1" && sound != "waterwalk2" && sound != "waterwalk3"){
				sourcePlayerSFX.Stop();
			}
		}
		if (currRoom == Room.redRoom) {
			if (sound == "walk1") {
				sourcePlayerSFX.audio.clip = playerRed[0];
			} else if (sound == "walk2") {
				sourcePlayerSFX.audio.clip = playerRed[1];
			} else if (sound == "walk3") {
				sourcePlayerSFX.audio.clip = playerRed[2];
			} else if (sound == "big1") {
				sourcePlayerSFX.audio.clip = playerRed[3];
			} else if (sound == "big2") {
				sourcePlayerSFX.audio.clip = playerRed[4];
			} else if (sound == "big3") {
				sourcePlayerSFX.audio.clip = playerRed[5];
			} else if (sound == "punch1") {
				sourcePlayerSFX.audio.clip = playerRed[6];
			} else if (sound == "punch2") {
				sourcePlayerSFX.audio.clip = playerRed[7];
			} else if (sound == "punch3") {
				sourcePlayerSFX.audio.clip = playerRed[8];
			} else if (sound == "dead1") {
				sourcePlayerSFX.audio.clip = playerRed[9];
			} else if (sound == "dead2") {
				sourcePlayerSFX.audio.clip = playerRed[10];
			} else if (sound == "crit1") {
				sourcePlayerSFX.audio.clip = playerRed[11];
			} else if (sound == "crit2") {
				sourcePlayerSFX.audio.clip = playerRed[12];
			} else if (sound == "minor1") {
				sourcePlayerSFX.audio.clip = playerRed[13];
			} else if (sound == "minor2") {
				sourcePlayerSFX.audio.clip = playerRed[14];
			} else if (sound == "minor3") {
				sourcePlayerSFX.audio.clip = playerRed[15];
			} else {
			}
		} else if (currRoom == Room.yellowRoom) {
			if (sound == "walk1") {
				sourcePlayerSFX.audio.clip = playerYellow[0];
			} else if (sound == "walk2") {
				sourcePlayerSFX.audio.clip = playerYellow[1];
			} else if (sound == "walk3") {
				sourcePlayerSFX.audio.clip = playerYellow[2];
			} else if (sound == "big1") {
				sourcePlayerSFX.audio.clip = playerYellow[3];
			} else if (sound == "big2") {
				sourcePlayerSFX.audio.clip = playerYellow[4];
			} else if (sound == "big3") {
				sourcePlayerSFX.audio.clip = playerYellow[5];
			} else if (sound == "punch1") {
				sourcePlayerSFX.audio.clip = playerYellow[6];
			} else if (sound == "punch2") {
				sourcePlayerSFX.audio.clip = playerYellow[7];
			} else if (sound == "punch3") {
				sourcePlayerSFX.audio.clip = playerYellow[8];
			} else if (sound == "dead1") {
				sourcePlayerSFX.audio.clip = playerYellow[9];
			} else if (sound == "dead2") {
				sourcePlayerSFX.audio.clip = playerYellow[10];
			} else if (sound == "crit1") {
				sourcePlayerSFX.audio.clip = playerYellow[11];
			} else if (sound == "crit2") {
				sourcePlayerSFX.audio.clip = playerYellow[12];
			} else if (sound == "minor1") {
				sourcePlayerSFX.audio.clip = playerYellow[13];
			} else if (sound == "minor2") {
				sourcePlayerSFX.audio.clip = playerYellow[14];
			} else if (sound == "minor3") {
				sourcePlayerSFX.audio.clip = playerYellow[15];
			} else if (sound == "sunflowerMount") {
				sourcePlayerSFX.audio.clip = playerYellow[16];
			} else if (sound == "sunflowerDismount") {
				sourcePlayerSFX.audio.clip = playerYellow[17];
			} else if (sound == "projectile") {
				sourcePlayerSFX.audio.clip = playerYellow[18];
			} else {
			}
		} else if (currRoom == Room.blueRoom) {
			if (sound == "walk1") {
				sourcePlayerSFX.audio.clip = playerBlue[0];
			} else if (sound == "walk2") {
				sourcePlayerSFX.audio.clip = playerBlue[1];
			} else if (sound == "walk3") {
				sourcePlayerSFX.audio.clip = playerBlue[2];
			} else if (sound == "big1") {
				sourcePlayerSFX.audio.clip = playerBlue[3];
			} else if (sound == "big2") {
				sourcePlayerSFX.audio.clip = playerBlue[4];
			} else if (sound == "big3") {
				sourcePlayerSFX.audio.clip = playerBlue[5];
			} else if (sound == "punch1") {
				sourcePlayerSFX.audio.clip = playerBlue[6];
			} else if (sound == "punch2") {
				sourcePlayerSFX.audio.clip = playerBlue[7];
			} else if (sound == "punch3") {
				sourcePlayerSFX.audio.clip = playerBlue[8];
			} else if (sound == "dead1") {
				sourcePlayerSFX.audio.clip = playerBlue[9];
			} else if (sound == "dead2") {
				sourcePlayerSFX.audio.clip = playerBlue[10];
			} else if (sound == "crit1") {
				sourcePlayerSFX.audio.clip = playerBlue[11];
			} else if (sound == "crit2") {
				sourcePlayerSFX.audio.clip = playerBlue[12];
			} else if (sound == "minor1") {
				sourcePlayerSFX.audio.clip = playerBlue[13];
			} else if (sound == "minor2") {
				sourcePlayerSFX.audio.clip = playerBlue[14];
			} else if (sound == "minor3") {
				sourcePlayerSFX.audio.clip = playerBlue[15];
			} else if (sound == "projectile") {
				sourcePlayerSFX.audio.clip = playerBlue[16];
			} else if (sound == "waterwalk1") {
				sourcePlayerSFX.audio.clip = playerBlue[17];
			} else if (sound == "waterwalk2") {
				sourcePlayerSFX.audio.clip = playerBlue[18];
			} else if (sound == "waterwalk3") {
				sourcePlayerSFX.audio.clip = playerBlue[19];
			} else if (sound == "wave") {
				sourcePlayerSFX.audio.clip = playerBlue[20];
			} else {
			}
		} else if (currRoom == Room.blackRoom) {
			if (sound == "walk1") {
				sourcePlayerSFX.audio.clip = playerBlack[0];
			} else if (sound == "walk2") {
				sourcePlayerSFX.audio.clip = playerBlack[1];
			} else if (sound == "walk3") {
				sourcePlayerSFX.audio.clip = playerBlack[2];
			} else if (sound == "big1") {
				sourcePlayerSFX.audio.clip = playerBlack[3];
			} else if (sound == "big2") {
				sourcePlayerSFX.audio.clip = playerBlack[4];
			} else if (sound == "big3") {
				sourcePlayerSFX.audio.clip = playerBlack[5];
			} else if (sound == "punch1") {
				sourcePlayerSFX.audio.clip = playerBlack[6];
			} else if (sound == "punch2") {
				sourcePlayerSFX.audio.clip = playerBlack[7];
			} else if (sound == "punch3") {
				sourcePlayerSFX.audio.clip = playerBlack[8];
			} else if (sound == "dead1") {
				sourcePlayerSFX.audio.clip = playerBlack[9];
			} else if (sound == "dead2") {
				sourcePlayerSFX.audio.clip = playerBlack[10];
			} else if (sound == "crit1") {
				sourcePlayerSFX.audio.clip = playerBlack[11];
			} else if (sound == "crit2") {
				sourcePlayerSFX.audio.clip = playerBlack[12];
			} else if (sound == "minor1") {
				sourcePlayerSFX.audio.clip = playerBlack[13];
			} else if (sound == "minor2") {
				sourcePlayerSFX.audio.clip = playerBlack[14];
			} else if (sound == "minor3") {
				sourcePlayerSFX.audio.clip = playerBlack[15];
			} else if (sound == "projectile") {
				sourcePlayerSFX.audio.clip = playerBlack[16];
			} else if (sound == "wave") {
				sourcePlayerSFX.audio.clip = playerBlack[17];
			} else {
			}
		}
		sourcePlayerSFX.Play();
	}
	
	/// <summary>
	/// Unity runs this trigger handler as a coroutine. Each listed trigger sets the room on its far
	/// side and restarts the music, then after 0.5 seconds renames the collider to the opposite
	/// direction, so the next crossing of it goes back. Example: entering triHubtoLibrary switches
	/// to the red room and the collider becomes triLibrarytoHub, so entering it again returns to
	/// the hub. Unlisted names change nothing.
	/// </summary>
	public IEnumerator OnTriggerEnter2D (Collider2D t){
		Debug.Log(t.name + "Audio");
		Debug.Log("Audio");
		var x = t.name;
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
