using UnityEngine;
using System.Collections;

/// <summary>
/// Drives one enemy frame by frame: patrols until the player is within engageRange, then chases and
/// attacks until the player passes disengageRange.
/// </summary>
public class EnemyAI : MonoBehaviour {
		public enemyTyp enemyType;
		private AudioController audioCont;
		//Hand Objects
		public GameObject attackCollider;//Starts in center

		//Ranges
		public float patrolMax = 50;
		/// <summary>
		/// Keep engageRange below disengageRange so the enemy does not flip between engaging and
		/// disengaging each frame at the border.
		/// </summary>
		public float engageRange = 15;
		public float disengageRange = 20;
		public float specialRange = 14;//if not facing player turnaround
		public float attackRange = 5;//Impact range while enemy stop within distance
		/// <summary>
		/// Keep stopRange below attackRange, or the enemy halts beyond reach and never attacks.
		/// </summary>
		public float stopRange = 4;

		//Target
		public GameObject targetPlayer;//Handles both hand positions

		//Movement
		public float forwardSpeed = 0.05f; //Speed enemy moves
		/// <summary>
		/// Taken from the scene scale in Start; moveLeft mirrors by writing -x, and the attacks
		/// test localScale.x == -x to tell facing.
		/// </summary>
		public float x; // x scale of enemy
		public Animator anim;

		//flags
		private float patrolNum = 0;//Keeps track of where in loop the enemy is, max is defined at later point
		private bool facingRight = true; //To flip enemy left and right

		//other
		private float playerDistance; //calculate where player is in relation to enemy
		private bool engaged;
		private bool attacking;

		//cooldowns
		public float attackCD = 200; // cooldown on regular attack
		/// <summary>
		/// Counts frames, so attackCD 200 lasts about 3.3 seconds at 60 fps; the delay changes with
		/// frame rate.
		/// </summary>
		private float currAttackCD; //current attack cd
		public float specialCD = 400; //cooldown on a special atttack
		private float currSpecialCD; // current special cooldown

		//Stats
		public float maxHealth = 20;
		/// <summary>
		/// Overwritten by setupType, so this starting value never takes effect.
		/// </summary>
		private float currHealth = 20;
		/// <summary>
		/// Counted in frames like the cooldowns; the enemy ignores further hand hits until
		/// currDelay reaches this.
		/// </summary>
		public float timeDelay = 300; //timeDelay between attacks on enemy
		private float currDelay;

		//GameObject
		public GameObject goHadoken;
		public GameObject goTide;
		public GameObject goPunch;
		private GameObject goTemp;//the attack object now out, destroyed with the enemy

		//TempStuff
		public float jumpspeed = 5;

		/// <summary>
		/// Needs an object named "Player" carrying an AudioController; if either is missing this
		/// throws.
		/// </summary>
		public virtual void Start(){
				targetPlayer = GameObject.Find ("Player");
				audioCont = (AudioController)targetPlayer.GetComponent(typeof(AudioController));
				// Read before any move so x keeps the scene scale; later reads would see the
				// mirrored value.
				x = transform.localScale.x;
				setupType ();//sets up enemy
				anim = (Animator)gameObject.GetComponent (typeof(Animator));
		}//end of Start

		//set up stats for each type of enemy
		public virtual void setupType(){
				attackCollider.GetComponent(typeof(DealPlayerDamage));
				    if(enemyType == enemyTyp.redWiz)		 maxHealth = 40;
				else if(enemyType == enemyTyp.yellowWiz) maxHealth = 50;
				else if(enemyType == enemyTyp.blueWiz)	 maxHealth = 70;
				else if(enemyType == enemyTyp.whiteWiz)  maxHealth = 100;
				else if(enemyType == enemyTyp.bookDragon)maxHealth = 30;
				else if(enemyType == enemyTyp.bookBat)	 maxHealth = 10;
				else if(enemyType == enemyTyp.bush)		 maxHealth = 40;
				else if(enemyType == enemyTyp.flyTrap)	 maxHealth = 60;
				else if(enemyType == enemyTyp.water)	 maxHealth = 50;
				else 									 maxHealth = 50;
				// Resets health to the type maximum; setStats changes maxHealth but not
				// currHealth.
				currHealth = maxHealth;
		}

		//debug function
		public virtual void setStats(float maxHe, float patrolM, float attackR, float stopR, float forSpeed, float attCD){
				maxHealth = maxHe;
				patrolMax = patrolM;
				attackRange = attackR;
				stopRange = stopR;
				forwardSpeed = forSpeed;
				attackCD = attCD;
		}

		//Performs action in standby
		public virtual void Update () {
				if (engaged) {
						updEngage();
						if(!playerInRange(disengageRange))//player goes beyond the disengage range make enemy stop attacking
								disengage();
				}
				else{
						patrol();
						if(playerInRange(engageRange))//player gets close, engage enemy
								engage();
				}
				updCooldowns ();
				currDelay++;
		}

		//walks back and forth while not engaged
		public virtual void patrol(){
				if(facingRight){
						// Patrol runs from -patrolMax to +patrolMax around the spawn point, so
						// each full leg is twice patrolMax frames.
						if(patrolNum < patrolMax){
								patrolNum++;
								moveRight();
						}
						else turnAround();
				}
				else{
						if(patrolNum > -patrolMax){
								patrolNum--;
								moveLeft();
						}
						else turnAround();
				}
		}//end of patrol

		//switches patrol direction
		public virtual void turnAround(){
				facingRight = !facingRight;
		}//end of turnAround

		//faces right and steps right
		public virtual void moveRight(){
				transform.localScale = new Vector3(x, transform.localScale.y, transform.localScale.z);
				transform.position = new Vector3(transform.position.x + Vector3.right.x * forwardSpeed, transform.position.y, transform.position.z);
		}//end of moveRight

		//faces left and steps left
		public virtual void moveLeft(){
				transform.localScale = new Vector3(-x, transform.localScale.y, transform.localScale.z);
				transform.position = new Vector3(transform.position.x + Vector3.left.x * forwardSpeed, transform.position.y, transform.position.z);
		}//end of moveLeft

		//performs actions once engaged, attacking, etc.
		public virtual void updEngage(){
				// attack only starts a coroutine and returns, so attacking is already false again
				// here. isAttacking is cleared at the start of the next engaged frame, so the
				// animator sees it true for the frame the attack starts.
				anim.SetBool("isAttacking", false);
				if(playerInRange(attackRange) && currAttackCD >= attackCD && !attacking){
						anim.SetBool("isAttacking", true);
						attack ();

				}
				else if(!playerInRange(stopRange))
						chase();
		}

		//checks if player is in a certain range, returns true if player distance is less than rangeThreshold
		public virtual bool playerInRange(float rangeThreshold){
				// Also writes playerDistance as a side effect; the distance includes y, so height
				// difference counts toward range.
				playerDistance = Vector3.Distance (transform.position, targetPlayer.transform.position);
				if (playerDistance < rangeThreshold)
						return true;
				else
						return false;
		}//end playerInRange

	//Engages the enemy
	public virtual void engage(){
				Debug.Log ("engaging ");//Engagement sfx can go here
				engaged = true;
		}//end of engage

		//stops combat
		public virtual void disengage(){
				engaged = false;
				Debug.Log ("disengaging ");
		}//end disengage

	//updates all cooldowns
	public virtual void updCooldowns(){
				currAttackCD++;
				currSpecialCD++;
		}//end upgrade of cooldowns

	//calls attack for enemy type
	public virtual void attack(){
			attacking = true;
			// Resetting here means the cooldown runs while the coroutine is still playing its
			// windup.
			currAttackCD = 0;
			if(enemyType == enemyTyp.redWiz ) 		 StartCoroutine(extendedPunch());
			else if(enemyType == enemyTyp.yellowWiz) StartCoroutine(Hadoken());
			else if(enemyType == enemyTyp.blueWiz) 	 StartCoroutine(Wave());
			else if(enemyType == enemyTyp.whiteWiz)  StartCoroutine(Wave());
			else if(enemyType == enemyTyp.bookDragon)StartCoroutine(defaultAttack());
			else if(enemyType == enemyTyp.bookBat)   StartCoroutine(defaultAttack());
			else if(enemyType == enemyTyp.bush)		 audioCont.playEnemySFX("bushAttack");//bush sfx
			else if(enemyType == enemyTyp.flyTrap)	 StartCoroutine(defaultAttack());
			else if(enemyType == enemyTyp.water)	 StartCoroutine(defaultAttack());
			else						  			 StartCoroutine(defaultAttack());
			attacking = false;
		}

		//default attack no animation yet
		//use +x to move enemy right ,use -x to move enemy left
		public virtual IEnumerator defaultAttack(){
				// Four growth steps of attackRange/4 add attackRange to the collider x scale; with
				// attackRange 5 it grows by 5 then shrinks back.
				float tempRange = attackRange/4;
				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x + tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.03f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x + tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.03f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x + tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.03f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x + tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.03f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x - tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.01f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x - tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.01f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x - tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.01f);

				attackCollider.transform.localScale  = new Vector3(attackCollider.transform.localScale.x - tempRange, attackCollider.transform.localScale.y, attackCollider.transform.localScale.z);
				yield return new WaitForSeconds (0.01f);
		
		}//end of defaultAttack

		//expands the hit area and hits for a little
		public virtual IEnumerator normalPunch(){
				// Moves the collider out by 5 and back; nothing in this class calls this method.
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+5, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				yield return new WaitForSeconds (0.2f);
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-5, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
		}

		//expands the hit area and hits for a little
		public virtual IEnumerator extendedPunch(){
				// Windup before the punch object appears; the enemy keeps moving meanwhile.
				yield return new WaitForSeconds (1.3f);
				goTemp = (GameObject)Instantiate(goPunch,attackCollider.transform.position,Quaternion.identity);
				// Mirrors the spawned object when the enemy faces left so it points the same way.
				if(transform.localScale.x == -x){ goTemp.transform.localScale = new Vector3(-x, goTemp.transform.localScale.y, goTemp.transform.localScale.z);}
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);
		
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				// Four +1 and four -1 steps return the collider to where it started.
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				Destroy(goTemp);
				yield return new WaitForSeconds (0.1f);
		}

		//create a fireball to attack with
		public virtual IEnumerator Hadoken(){
				// Shares the windup length with the punch and the wave.
				yield return new WaitForSeconds (1.3f);
				goTemp = (GameObject)Instantiate(goHadoken,attackCollider.transform.position,Quaternion.identity);
				if(transform.localScale.x == -x){goTemp.transform.localScale = new Vector3(-x, goTemp.transform.localScale.y, goTemp.transform.localScale.z);}
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);
		
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+1, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.05f);

				// Undoes the seven +1 steps above in one move.
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-7, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				Destroy(goTemp);
		}//end of Hadoken

		//create a wave to attack with
		public virtual IEnumerator Wave(){
				// The wave also raises the collider by 1 in y scale, undone at the end.
				yield return new WaitForSeconds (1.3f);
				goTemp = (GameObject)Instantiate(goTide,attackCollider.transform.position,Quaternion.identity);
				if(transform.localScale.x == -x){goTemp.transform.localScale = new Vector3(-x, goTemp.transform.localScale.y, goTemp.transform.localScale.z);}
				attackCollider.transform.localScale = new Vector3(attackCollider.transform.localScale.x, attackCollider.transform.localScale.y+1, attackCollider.transform.localScale.z);
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);
		
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);


				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x+2, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				goTemp.transform.position = attackCollider.transform.position;
				yield return new WaitForSeconds (0.1f);

				// Undoes the seven +2 steps above, 7 × 2 = 14.
				attackCollider.transform.localPosition = new Vector3(attackCollider.transform.localPosition.x-14, attackCollider.transform.localPosition.y, attackCollider.transform.localPosition.z);
				Destroy(goTemp);
				attackCollider.transform.localScale = new Vector3(attackCollider.transform.localScale.x, attackCollider.transform.localScale.y-1, attackCollider.transform.localScale.z);
		}//end of Wave

		//chases the player
		public virtual void chase(){
				// At equal x neither branch runs and the enemy stays put.
				if(transform.position.x < targetPlayer.transform.position.x) moveRight();
				if(transform.position.x > targetPlayer.transform.position.x) 	  moveLeft();
				if(transform.position.y-targetPlayer.transform.position.y < -2) Debug.Log ("want to jump");
				if(transform.position.y-targetPlayer.transform.position.y > 2){
				}
		}//end of chase()

		//jump
		public virtual void jump(){
				// Adds jumpspeed on top of the current vertical velocity; chase never calls this.
				rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x,rigidbody2D.velocity.y + jumpspeed);
		}

		//lets the enemy take damage from the player
		public virtual void OnTriggerEnter2D(Collider2D t){
				// Only a collider named "Hand" deals damage, and only once currDelay has reached
				// timeDelay.
				if(t.name == "Hand" && currDelay >= timeDelay){
						//enemy doesn't get hurt immediately
						currDelay = 0;
						takeDamage (10);
				}
		}//end of onTriggerEnter

		public virtual void OnTriggerExit2D(Collider2D t){

		}//end of onTriggerExit


		//handles taking damage
		public virtual void takeDamage(float dam){
				// No clamp, so health can go below zero; Death runs on the first hit that reaches
				// zero or below.
				currHealth -= dam;
				Debug.Log ("Enemy killed by player Hand");
				if(currHealth <= 0)
						Death();
		}//end of takeDamage

		//Destroys the enemy on clear
		public virtual void Death(){
				// Coroutines stop with the Destroy below, so the attack object they spawned is
				// destroyed here first.
				if(goTemp != null) Destroy(goTemp);
				currAttackCD = 0;
				forwardSpeed = 0;
				// The coloured wizards set the matching switch and heal the player; the white
				// wizard gives nothing; every other type heals 1.
				if(enemyType == enemyTyp.redWiz){
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).playerHealthUp (3);
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).redSwitch = true;
				}
				else if(enemyType == enemyTyp.yellowWiz) {
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).playerHealthUp (3);
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).yellowSwitch = true; 
				}
				else if(enemyType == enemyTyp.blueWiz){
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).playerHealthUp (6);
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).blueSwitch = true;
				}
				else if(enemyType != enemyTyp.whiteWiz)
						((PlayerRelated)targetPlayer.GetComponent(typeof(PlayerRelated))).playerHealthUp (1);
				// Destroys the whole enemy object, not just this component.
				Destroy (transform.gameObject);
		}//end of Death
}//end of class
