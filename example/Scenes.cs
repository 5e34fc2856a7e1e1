/*
 * Builds one of three scenes in code by creating GameObjects, adding components and filling their
 * fields, then plays it from typed lines that become pad states, key presses or messages. Load
 * always starts with Engine.Reset, so no object, coroutine or pending level outlives a scene
 * change. Play steps the engine one frame at a time. After each frame or message it calls Loaded,
 * which reports a quit or builds, through Load, the scene the game asked for. A pad state holds
 * for every frame of its line, while keys are pressed again before each frame.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using XInputDotNetPure;

namespace Host
{
	/// <summary>
	/// The engine's part: builds each scene in code, with what Unity's inspector would set, and plays
	/// it from typed input. Sounds, textures, sprites and prefabs are blank placeholders.
	/// </summary>
	public static class Scenes
	{
		public static void Load(string scene)
		{
			// Reset also clears LevelToLoad; without that, a load asked for inside a frame would
			// be rebuilt again after every later frame.
			Engine.Reset();
			// An unknown name leaves the scene empty after the reset, so later frames step
			// nothing.
			if (scene == "mainmenu")
				MainMenu();
			else if (scene == "credits")
				Credits();
			else if (scene == "level")
				Level();
			else
				Console.WriteLine("no scene named " + scene);
		}

		public static void MainMenu()
		{
			// Each button's levelname must be one of the names that Load accepts.
			Button("Play", "level");
			Button("Credits", "credits");
			new GameObject("Quit").AddComponent<endgame>();
		}

		public static void Credits()
		{
			new GameObject("Credits").AddComponent<Credits>();
			Button("Back", "mainmenu");
		}

		public static void Level()
		{
			// A gravity scale of 0 keeps the physics step from pulling the ground down. The 400 by
			// 2 box at y -4 spans y -5 to -3.
			GameObject ground = Thing("Ground", 0, -4);
			ground.tag = "Platform";
			ground.AddComponent<Rigidbody2D>().gravityScale = 0;
			ground.AddComponent<Collider2D>().size = new Vector2(400, 2);

			GameObject player = Thing("Player", 0, 0);
			player.AddComponent<Rigidbody2D>();
			// The player's 2 by 4 box spans y -2 to 2, so it starts 1 unit above the ground's top
			// and falls onto it under gravity.
			player.AddComponent<Collider2D>().size = new Vector2(2, 4);
			// Engine pairs 2D boxes and 3D boxes separately, so this 3D box is the one that can
			// meet the Lift's box.
			player.AddComponent<Collider>().size = new Vector3(2, 4, 1);
			PlayerRelated stats = Fill(player.AddComponent<PlayerRelated>());
			stats.redSwitch = false;
			// The bars start out showing the placeholder textures that Fill put into six and
			// spten.
			stats.healthbar = Bar("HealthBar", stats.six);
			stats.specialbar = Bar("SpecialBar", stats.spten);

			AudioController sound = player.AddComponent<AudioController>();
			sound.sourceBG = Source("MusicSource");
			sound.sourceEX = Source("AmbientSource");
			sound.sourcePlayerSFX = Source("PlayerSource");
			sound.sourceEnemySFX = Source("EnemySource");
			sound.sourceRoomSFX = Source("RoomSource");
			sound.sourceNarrative = Source("NarrationSource");
			// Each count sets the array length; clip names run from roomBG0 to roomBG6.
			sound.roomBGList = Clips("roomBG", 7);
			sound.roomExList = Clips("roomEx", 2);
			sound.playerBlue = Clips("playerBlue", 21);
			sound.playerRed = Clips("playerRed", 16);
			sound.playerYellow = Clips("playerYellow", 19);
			sound.playerBlack = Clips("playerBlack", 18);
			sound.enemyBlueList = Clips("enemyBlue", 10);
			sound.enemyYellowList = Clips("enemyYellow", 5);
			sound.enemyRedList = Clips("enemyRed", 4);
			sound.variousRoomList = Clips("room", 5);
			sound.narrativeList = Clips("narrative", 9);
			player.AddComponent<Collision>();

			move walk = player.AddComponent<move>();
			walk.forwardspeed = 0.2f;
			walk.jumpspeed = 8;
			walk.floatHeight = 3;
			walk.liftForce = 100;
			walk.damping = 10;
			// Prefabs are inactive, so Find, Engine.Objects and the frame loop skip them until
			// they are instantiated.
			walk.goHadoken = Prefab("Hadoken");
			walk.goExtendedPunch = Prefab("ExtendedPunch");
			walk.goWave = Prefab("Wave");
			// As a child at local (0, 0), the hand sits on the player, follows it, and mirrors
			// with it when the x scale turns negative.
			walk.attackCollider = Child(player, "Hand", 0, 0);
			walk.attackCollider.AddComponent<Collider2D>();
			walk.attackCollider.AddComponent<Hand>();

			GameObject look = Child(player, "PLAYER", 0, 0);
			look.AddComponent<Animator>();
			animationScript body = Fill(look.AddComponent<animationScript>());
			// Each name must match a public field of animationScript exactly: GetField gives null
			// for a missing name, and SetValue would then throw.
			foreach (string part in new[] { "torso", "tArm", "lAmr", "bHiLeg", "bLoLeg", "fHiLeg", "fLoLeg", "hand", "head" })
			{
				GameObject piece = Child(look, part, 0, 0);
				piece.AddComponent<SpriteRenderer>();
				typeof(animationScript).GetField(part).SetValue(body, piece);
			}

			// With both boxes 2 wide, the player at x 0 meets the trigger at x 20 once it comes
			// within 2 units on x.
			Trigger("triHubtoLibrary", 20);
			Trigger("triHubtoGarden", -20);
			Trigger("triHubtoBlue", 75);
			Enemy("RedWizard", enemyTyp.redWiz, 45);
			Enemy("BookBat", enemyTyp.bookBat, 65);
			Enemy("Bush", enemyTyp.bush, -45);
			Enemy("YellowWizard", enemyTyp.yellowWiz, -100);
			Enemy("BlueWizard", enemyTyp.blueWiz, 110);
			// Animator's gameObject leads back to the new object, so a second component can be
			// added in the same expression.
			Thing("Flytrap", -60, 0).AddComponent<Animator>().gameObject.AddComponent<animatonFlytrap>();
			Platform<PlatEnRed>("PlatRed", 10);
			Platform<PlatEnBlue>("PlatBlue", 60);
			Platform<PlatEnYellow>("PlatYellow", -30);

			GameObject lift = Thing("Lift", -10, 0);
			lift.tag = "Platform";
			// The lift has only a 3D box, so only the player's 3D Collider can touch it.
			lift.AddComponent<Collider>().size = new Vector3(3, 4, 1);

			Thing("Controller", 0, 0).AddComponent<Controller>();
			healthScript debug = Fill(Thing("DebugBars", 0, 0).AddComponent<healthScript>());
			// With null, the texture setter prints nothing, because the bar already shows nothing.
			debug.healthbar = Bar("DebugHealthBar", null);
			debug.specialbar = Bar("DebugSpecialBar", null);
			Thing("Example", 0, 0).AddComponent<Example>();
		}

		/// <summary>
		/// Plays one input line: held controls as words (left, right, A, B, X, Y, LT, RT, key:z), a
		/// leading number repeating it for that many frames, "send OBJECT MESSAGE [ARG]", or an empty
		/// line for one idle frame. Returns false once the game has quit.
		/// </summary>
		public static bool Play(string line)
		{
			// Empty entries are dropped, so an empty or blank line gives no words and runs one
			// idle frame.
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			// With fewer than two words after send, the line falls through and its words are read
			// as controls.
			if (words.Length >= 3 && words[0] == "send")
			{
				GameObject target = GameObject.Find(words[1]);
				if (target == null)
					Console.WriteLine("no object named " + words[1]);
				else if (words.Length > 3)
					target.SendMessage(words[2], words[3]);
				else
					target.SendMessage(words[2]);
				// A message runs no frame, but it may ask for a level or a quit, and Loaded
				// handles that at once.
				return Loaded();
			}
			int frames;
			// "3 right A" holds right and A for three frames; a lone "5" idles five frames; "0"
			// runs no frame and returns true.
			if (words.Length > 0 && int.TryParse(words[0], out frames))
				words = words[1..];
			else
				frames = 1;
			// Each line starts from a fresh state, so any control the line does not name is
			// released.
			GamePadState pad = new GamePadState();
			List<string> keys = new List<string>();
			foreach (string word in words)
			{
				if (word == "left") pad.ThumbSticks.Left.X = -1;
				else if (word == "right") pad.ThumbSticks.Left.X = 1;
				else if (word == "A") pad.Buttons.A = ButtonState.Pressed;
				else if (word == "B") pad.Buttons.B = ButtonState.Pressed;
				else if (word == "X") pad.Buttons.X = ButtonState.Pressed;
				else if (word == "Y") pad.Buttons.Y = ButtonState.Pressed;
				else if (word == "LT") pad.Triggers.Left = 1;
				else if (word == "RT") pad.Triggers.Right = 1;
				else if (word.StartsWith("key:")) keys.Add(word.Substring(4));
				else Console.WriteLine("unknown input " + word);
			}
			GamePad.SetState(PlayerIndex.One, pad);
			for (int i = 0; i < frames; i++)
			{
				// Step clears the pressed keys after each frame, so "3 key:z" presses z in each of
				// the three frames.
				foreach (string key in keys)
					Engine.PressKey(key);
				Engine.Step();
				// After a new level is built, the rest of this line's frames run in the new scene.
				if (!Loaded())
					return false;
			}
			return true;
		}

		// Builds the level that the game asked for; false once it has quit.
		static bool Loaded()
		{
			// A quit wins over a level load asked for in the same frame.
			if (Engine.QuitCalled)
				return false;
			if (Engine.LevelToLoad != null)
				Load(Engine.LevelToLoad);
			return true;
		}

		static void Button(string name, string level)
		{
			new GameObject(name).AddComponent<LoadScript>().levelname = level;
		}

		static GameObject Thing(string name, float x, float y)
		{
			GameObject thing = new GameObject(name);
			thing.transform.position = new Vector3(x, y, 0);
			return thing;
		}

		static GameObject Child(GameObject parent, string name, float x, float y)
		{
			GameObject child = new GameObject(name);
			// The parent is set first. The parent setter keeps the world position, so setting
			// localPosition first would leave the child at that spot in world space rather than
			// offset from the parent.
			child.transform.parent = parent.transform;
			child.transform.localPosition = new Vector3(x, y, 0);
			return child;
		}

		static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			prefab.SetActive(false);
			return prefab;
		}

		static GUITexture Bar(string name, Texture2D texture)
		{
			GUITexture bar = new GameObject(name).AddComponent<GUITexture>();
			bar.texture = texture;
			return bar;
		}

		static AudioSource Source(string name)
		{
			return new GameObject(name).AddComponent<AudioSource>();
		}

		static AudioClip[] Clips(string name, int count)
		{
			AudioClip[] clips = new AudioClip[count];
			for (int i = 0; i < count; i++)
				clips[i] = new AudioClip { name = name + i };
			return clips;
		}

		// Every texture and sprite that the script names gets a placeholder of that name.
		static T Fill<T>(T script)
		{
			// GetFields gives only public fields, so non-public textures and sprites stay null;
			// fields of other types are untouched.
			foreach (FieldInfo field in typeof(T).GetFields())
				if (field.FieldType == typeof(Texture2D))
					field.SetValue(script, new Texture2D { name = field.Name });
				else if (field.FieldType == typeof(Sprite))
					field.SetValue(script, new Sprite { name = field.Name });
			return script;
		}

		static void Trigger(string name, float x)
		{
			Thing(name, x, 0).AddComponent<Collider2D>().size = new Vector2(2, 4);
		}

		static void Enemy(string name, enemyTyp type, float x)
		{
			GameObject enemy = Thing(name, x, 0);
			enemy.AddComponent<Collider2D>().size = new Vector2(2, 4);
			enemy.AddComponent<Animator>();
			EnemyAI ai = enemy.AddComponent<EnemyAI>();
			ai.enemyType = type;
			// Every enemy gets its own three inactive prefabs, with the same names for every
			// enemy.
			ai.goPunch = Prefab("Punch");
			ai.goHadoken = Prefab("Fireball");
			ai.goTide = Prefab("Tide");
			// The attack child is named after its enemy, e.g. "RedWizardAttack", so it can be told
			// apart by name.
			ai.attackCollider = Child(enemy, name + "Attack", 0, 0);
			ai.attackCollider.AddComponent<Collider2D>();
			ai.attackCollider.AddComponent<DealPlayerDamage>();
		}

		static void Platform<T>(string name, float x) where T : Component
		{
			GameObject platform = Thing(name, x, 6);
			SpriteRenderer sprite = platform.AddComponent<SpriteRenderer>();
			sprite.sprite = new Sprite { name = name };
			// The sprite is set before hiding, so both changes are printed and the platform starts
			// hidden.
			sprite.enabled = false;
			platform.AddComponent<T>();
		}
	}
}
