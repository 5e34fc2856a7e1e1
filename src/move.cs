using UnityEngine;
using System.Collections;
using XInputDotNetPure;

[System.Serializable]
public class move : MonoBehaviour
{
	/// <summary>
	/// Written only by FixedUpdate from the ground raycast. Jump reads it and adds jump velocity
	/// only while it is onLand.
	/// </summary>
	public playerState playerCheck ;
	/// <summary>
	/// Fetched in Start from this same GameObject. Its curEnergy must be above zero before any
	/// attack or sprint starts. playerEnergyDown spends the energy, and the yellow, red and blue
	/// switches gate the three special attacks.
	/// </summary>
	public PlayerRelated playerHealth;
	//Buttons
	public bool buttonAPressed;
	/// <summary>
	/// These flags make each button fire once per press. A flag is set when its action starts and
	/// cleared only when the button reads Released, so holding a button does not repeat the action.
	/// If a special's switch is off, the flag stays clear and the press is checked again next
	/// frame.
	/// </summary>
	public bool buttonXPressed;
	public bool buttonYPressed;
	public bool buttonBPressed;
	/// <summary>
	/// The left trigger is analog, so above .5 counts as pressed and below .5 clears the flag. At
	/// exactly .5 neither happens and the flag keeps its value.
	/// </summary>
	public bool buttonLTPressed;
	//Prefabs
	public GameObject goHadoken;
	/// <summary>
	/// Each special attack instantiates one of these prefabs at the attack collider. It flips the
	/// copy when the player faces left, drags it along with the collider, and destroys it when the
	/// attack ends.
	/// </summary>
	public GameObject goExtendedPunch;
	public GameObject goWave;
	private bool canjump = true;
	/// <summary>
	/// Units added straight to position.x on each Update call that walks, with no physics involved.
	/// Sprint steps use 1.5 times this. Both the walk and the sprint call run in a sprinting frame,
	/// so with 7 the player moves 7 + 10.5 = 17.5 units that frame.
	/// </summary>
	public float forwardspeed = 7 ;
	/// <summary>
	/// Added on top of the current vertical velocity rather than replacing it.
	/// </summary>
	public float jumpspeed;
	public float playerGravity = 1.5f;
	public Vector3 velocity;
	/// <summary>
	/// The facing-right x scale captured in Start. Walking sets the scale to x or -x, and the
	/// attack coroutines test for exactly -x to decide whether to flip their projectile.
	/// </summary>
	public float x;
	/// <summary>
	/// The resting local x of the attack collider. Update starts an attack only when the collider
	/// sits exactly at handx. Every attack shifts it away at once, by at least .01, which blocks a
	/// second attack until the coroutine puts it back.
	/// </summary>
	public float handx;
	/// <summary>
	/// Seconds of held sprint left before the next energy point is spent. The sprint code checks it
	/// before subtracting deltaTime, so one point goes on the first frame after it drops to zero or
	/// below, roughly once per second. It refills to 1 whenever the right trigger is under .5.
	/// </summary>
	public float sprintEnergyTimer;

		/// <summary>
		/// floatHeight, liftForce and damping tune the spring in FixedUpdate that holds the body
		/// above a platform.
		/// </summary>
		public float floatHeight;
		public float liftForce;
		public float damping;
	/// <summary>
	/// Read fresh from controller one at the top of every Update. All input checks in that frame
	/// use this snapshot.
	/// </summary>
	public GamePadState state ;

	// Use this for initialization
	public virtual void Start () 
	{
		buttonAPressed = false;
		buttonXPressed = false;
		// handx below is read from attackCollider, and anima from a child named "PLAYER". Both
		// must exist before Start runs, or these lookups fail.
		playerHealth =  (PlayerRelated)this.gameObject.GetComponent(typeof(PlayerRelated));
		sprintEnergyTimer = 1f;
		x = this.transform.localScale.x;
		handx = attackCollider.transform.localPosition.x;
		playerAnima = this.transform.Find("PLAYER");
		anima = (Animator)playerAnima.GetComponent(typeof(Animator));
	}

	public object movement;
	public object target;
	public Animator anima;
	public Transform playerAnima;
	public GameObject attackCollider;

	/// <summary>
	/// Vector3 is a struct and transform.position returns a copy. C# will not let a component of
	/// that copy be assigned, so the helper changes the copy and hands it back to be stored.
	/// </summary>
	private static Vector3 withX(Vector3 v, float value)
	{
		v.x = value;
		return v;
	}

	private static Vector3 withY(Vector3 v, float value)
	{
		v.y = value;
		return v;
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		// XInput controller one only. Other pads are ignored.
		state = GamePad.GetState(PlayerIndex.One);
		// Cleared each frame and set again by a walk or sprint step, so the animator sees "move"
		// true in every frame the player walks.
		anima.SetBool("move",false);
		// Stick values between -.5 and .5 are a dead zone with no movement.
		if(state.ThumbSticks.Left.X >.5f )
			moveRight();
		if(state.ThumbSticks.Left.X< -.5f)
			moveLeft();

		// Jump fires on the press edge. Jump itself refuses unless FixedUpdate last saw ground.
		if(state.Buttons.A == ButtonState.Pressed && !buttonAPressed)
		{	
			Jump();
			buttonAPressed = true;
		} 
		
		if(state.Buttons.A == ButtonState.Released)
			buttonAPressed = false;
		
		// Hadoken needs the collider at rest, energy above zero and the yellow switch. The flag is
		// latched only once the coroutine actually starts.
		if(state.Buttons.B == ButtonState.Pressed && !buttonBPressed)
			if(attackCollider.transform.localPosition.x == handx && playerHealth.curEnergy > 0)
			{
				Debug.Log(playerHealth.yellowSwitch);
				if(playerHealth.yellowSwitch)
				{	
					StartCoroutine(Hadoken());
					buttonBPressed = true;
				}
			}
		
		if(state.Buttons.B == ButtonState.Released)
			buttonBPressed = false;
		
		if(state.Buttons.Y == ButtonState.Pressed && !buttonYPressed)
			if(attackCollider.transform.localPosition.x == handx && playerHealth.curEnergy > 0)
			{
				Debug.Log(playerHealth.redSwitch);
				if(playerHealth.redSwitch)
				{
					buttonYPressed = true;
					StartCoroutine(extendedPunch());
				}
			}
		
		if(state.Buttons.Y == ButtonState.Released)
			buttonYPressed = false;
		
		// The plain punch needs the collider at rest and energy above zero, but no switch.
		// normalPunch never calls playerEnergyDown, so it costs nothing.
		if(state.Buttons.X == ButtonState.Pressed && !buttonXPressed)
			if(attackCollider.transform.localPosition.x == handx && playerHealth.curEnergy > 0)
			{
				buttonXPressed = true;
				StartCoroutine(normalPunch());
			}
		
		if(state.Buttons.X == ButtonState.Released)
			buttonXPressed = false;
		
		// This runs after moveRight has already run for the same stick value. A sprint frame
		// therefore applies both the walk step and the sprint step.
		if(state.Triggers.Right > .5f)
			if(state.ThumbSticks.Left.X >.5f && playerHealth.curEnergy > 0)
			{
				if(sprintEnergyTimer <= 0)
				{
					playerHealth.playerEnergyDown(1);
					sprintEnergyTimer = 1;
				}
				sprintEnergyTimer -= Time.deltaTime;
				// The sprint step follows the energy bookkeeping, so energy can reach zero
				// mid-sprint. The next frame's curEnergy check then stops sprinting, while plain
				// walking goes on.
				sprintRight();
			}
			
		if(state.Triggers.Right > .5f)
			if(state.ThumbSticks.Left.X< -.5f && playerHealth.curEnergy > 0)
			{
				if(sprintEnergyTimer <= 0)
				{
					playerHealth.playerEnergyDown(1);
					sprintEnergyTimer = 1;
				}
				sprintEnergyTimer -= Time.deltaTime;
				sprintLeft();
			}
				
		// A trigger value of exactly .5 neither sprints nor refills the timer.
		if(state.Triggers.Right < .5f)
			sprintEnergyTimer = 1f;
		
		// The wave checks its unlock switch, the resting collider and the energy.
		if(state.Triggers.Left > .5f && !buttonLTPressed)
			if(attackCollider.transform.localPosition.x == handx && playerHealth.curEnergy > 0)
			{
				Debug.Log(playerHealth.blueSwitch);
				if(playerHealth.blueSwitch)
				{
					buttonLTPressed = true;
					StartCoroutine(Wave());
				}
			}
		
		if(state.Triggers.Left < .5f)
			buttonLTPressed = false;
	}

	public virtual void FixedUpdate()
	{
		// The ray starts 2.75 units below the pivot and reaches 0.2 further down. Only ground in
		// that short band counts.
		RaycastHit2D hit = Physics2D.Raycast(this.transform.position + new Vector3(0,-2.75f,0), -Vector2.up, 0.2f);
	
			Debug.DrawRay(this.transform.position + new Vector3(0, -2.75f, 0), -Vector2.up,Color.green);

		// With no rigidbody hit the player is marked airborne. A hit on a rigidbody without the
		// Platform tag leaves playerCheck at whatever it was before.
		if(hit.rigidbody != null)
		{
			if(hit.rigidbody.tag == "Platform")
			{
				
				// Because of the ray's start and length, this distance is always between 2.75 and
				// 2.95.
				float distance = Mathf.Abs(hit.point.y - this.transform.position.y);
				float heightError = floatHeight - distance;

				playerCheck = playerState.onLand; 
				// This is a spring with damping. With floatHeight 3, distance 2.8, liftForce 100,
				// damping 10 and vertical velocity -1, the force is 100 * 0.2 + 10 = 30 upward.
				// Rising speed reduces the push in the same way.
				float force = liftForce * heightError - rigidbody2D.velocity.y * damping;

				// The Vector3 converts implicitly to Vector2, and its z is dropped.
				rigidbody2D.AddForce(Vector3.up * force);
			}
		}
		else
		{
			playerCheck = playerState.notOnLand;
		}
	}

	public virtual void  moveLeft()
	{
		// The walk sound starts only when none of the three walk clips is current. Otherwise
		// calling this every frame would restart the sound each time.
		if(((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk1" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk2" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk3")
		{
		}
		else
		{
		((AudioController)this.GetComponent(typeof(AudioController))).playWalk();	
		}

		anima.SetBool("move",true);
		// A negative x scale mirrors the sprite to face left.
		this.transform.localScale = withX(this.transform.localScale, -x);
				// Vector3.left.x is -1, so this subtracts forwardspeed from x.
				this.transform.position = withX(this.transform.position, this.transform.position.x + Vector3.left.x * forwardspeed);
				canjump = false ;
	}
		
	public virtual void  sprintLeft()
	{
		this.transform.localScale = withX(this.transform.localScale, -x);
		this.transform.position = withX(this.transform.position, this.transform.position.x + Vector3.left.x * forwardspeed * 1.5f);
		canjump = false ;
		
		anima.SetBool("move",true);


		if(((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk1" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk2" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk3")
		{
		}
		else
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playWalk();	
		}
	}
	
	public virtual void  moveRight()
	{
		this.transform.localScale = withX(this.transform.localScale, x);
		this.transform.position = withX(this.transform.position, this.transform.position.x + Vector3.right.x * forwardspeed);
		canjump = false ;
		anima.SetBool("move",true);

		if(((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk1" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk2" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk3")
		{
		}
		else
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playWalk();	
		}
	}

	public virtual void  sprintRight()
	{
		this.transform.localScale = withX(this.transform.localScale, x);
		this.transform.position = withX(this.transform.position, this.transform.position.x + Vector3.right.x * forwardspeed * 1.5f);
		canjump = false ;
		anima.SetBool("move",true);

		if(((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk1" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk2" || ((AudioController)this.GetComponent(typeof(AudioController))).currSFX == "walk3")
		{
		}
		else
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playWalk();	
		}
	}
	
	public virtual void  Jump()
	{
		// The added velocity stacks on any upward speed the platform spring has already given.
		if (playerCheck == playerState.onLand) {	
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, rigidbody2D.velocity.y + jumpspeed);
		}
	}
	

	public virtual IEnumerator normalPunch()
	{
		// The integer overload of Random.Range excludes its upper bound, so tmpNum is 1, 2 or 3
		// and exactly one clip plays.
		var tmpNum = Random.Range(1,4);
		
		if(tmpNum == 1)
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("punch1");
		}
		else if (tmpNum == 2)
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("punch2");
		}
		else if (tmpNum == 3)
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("punch3");
		}

		anima.SetBool("Pattack",true);
		// The collider jumps 5 units forward for .2 s and then steps back by the same relative
		// amount. While it is out, Update sees it away from handx and starts no other attack.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 5);
		yield return new WaitForSeconds(.2f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 5);
		anima.SetBool("Pattack",false);
	}

	public virtual IEnumerator extendedPunch()
	{
		// This small offset marks the collider busy during the .5 s wind-up, before it really
		// moves.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + .01f);
		var tmpNum = Random.Range(1,4);
		
		if(tmpNum == 1)
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("big1");
		}
		else if (tmpNum == 2)
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("big2");
		}
		else if (tmpNum == 3)
		{
			((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("big3");
		}

		anima.SetBool("Pattack",true);
		yield return new WaitForSeconds(.5f);
		anima.SetBool("Pattack",false);
		// Spawned at the collider's world position after the wind-up, so it appears where the
		// punch lands.
		GameObject goTemp = (GameObject)Instantiate (goExtendedPunch, attackCollider.transform.position, Quaternion.identity);
		// Exact equality works because walking always sets the scale to precisely x or -x.
		if(this.transform.localScale.x == -x)
			goTemp.transform.localScale = withX(goTemp.transform.localScale, -x);
		// Energy is spent only here, .5 s after the press. Letting go of the button during the
		// wind-up does not cancel the cost.
		playerHealth.playerEnergyDown(1);
		// Over .8 s the collider takes four +2 steps out and four -2 steps back, each .1 s apart.
		// The projectile copies its world position after every step.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 2);
		// The projectile is destroyed once the collider is back. The last .1 s wait keeps the
		// collider busy before it snaps to handx.
		Destroy(goTemp);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - .01f);
		yield return new WaitForSeconds(.1f);
		// This snaps x back to handx, the resting x that Update waits for before a new attack.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, handx);
	}
	
	public virtual IEnumerator Hadoken()
	{
		((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("projectile");
		// Hadoken uses the same busy offset and .5 s wind-up as the extended punch.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + .01f);
		anima.SetBool("Pattack",true);
		// This clears the walk animation flag for the start of the throw. Update sets it again on
		// any frame the stick is held.
		anima.SetBool("move",false);
		yield return new WaitForSeconds(.5f);
		anima.SetBool("Pattack",false);
		GameObject goTemp = (GameObject)Instantiate (goHadoken, attackCollider.transform.position, Quaternion.identity);
		if(this.transform.localScale.x == -x)
			goTemp.transform.localScale = withX(goTemp.transform.localScale, -x);
		// One energy point is spent when the projectile spawns.
		playerHealth.playerEnergyDown(1);
		// Seven +2 steps carry the collider and projectile 14 units out over .7 s. Together with
		// the wind-up, the attack lasts 1.2 s.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		// These two lines undo the seven steps and the .01 offset before the projectile is
		// destroyed.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 14);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - .01f);
		Destroy(goTemp);
		// The collider is set to handx after the relative undo, so it ends at its resting x.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, handx);

	}

	public virtual IEnumerator Wave()
	{
		((AudioController)this.GetComponent(typeof(AudioController))).playPlayerSFX("wave");
		// Wave follows the same busy offset and wind-up pattern as Hadoken.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + .01f);
		anima.SetBool("Pattack",true);
		anima.SetBool("move",false);
		yield return new WaitForSeconds(.5f);
		anima.SetBool("Pattack",false);
		GameObject goTemp = (GameObject)Instantiate (goWave, attackCollider.transform.position, Quaternion.identity);
		if(this.transform.localScale.x == -x)
			goTemp.transform.localScale = withX(goTemp.transform.localScale, -x);

		playerHealth.playerEnergyDown(1);
		attackCollider.transform.localScale = withY(attackCollider.transform.localScale, attackCollider.transform.localScale.y + 1);
		attackCollider.transform.localPosition = withY(attackCollider.transform.localPosition, attackCollider.transform.localPosition.y -.8f);
		// Seven +2 steps at .1 s apart, as in Hadoken, carry the lowered and stretched collider 14
		// units out.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x + 2);
		goTemp.transform.position = attackCollider.transform.position;
		yield return new WaitForSeconds(.1f);
		// The -14 undoes the seven +2 steps. The next line sets x to handx anyway, which also
		// clears the .01 offset.
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, attackCollider.transform.localPosition.x - 14);
		attackCollider.transform.localPosition = withX(attackCollider.transform.localPosition, handx);
		// The projectile is removed after the collider's x is back at handx. The y scale and y
		// position are reset next.
		Destroy(goTemp);
		attackCollider.transform.localScale = withY(attackCollider.transform.localScale, attackCollider.transform.localScale.y -1);
		attackCollider.transform.localPosition = withY(attackCollider.transform.localPosition, attackCollider.transform.localPosition.y + .8f);
		
	}
}
