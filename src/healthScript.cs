/*
 * Keeps a health value between 0 and 6 and a special value between 0 and 10, and every frame swaps
 * the textures on two GUI bars to match them. The z and x keys lower and raise health by one. The
 * c key spends one special point, and a running timer gives one point back each time more than two
 * seconds build up. Both values start full in the constructor.
 */
using System;
using UnityEngine;


/// <summary>
/// A script that controls the health and special bar.
/// </summary>
[System.Serializable]
public class healthScript : MonoBehaviour
{
    public int health;
    public int special;
    public GUITexture healthbar;
    public GUITexture specialbar;
    public Texture2D six;
    public Texture2D five;
    public Texture2D four;
    public Texture2D three;
    public Texture2D two;
    public Texture2D one;
    public Texture2D zero;
    public Texture2D spten;
    public Texture2D spnine;
    public Texture2D speight;
    public Texture2D spseven;
    public Texture2D spsix;
    public Texture2D spfive;
    public Texture2D spfour;
    public Texture2D spthree;
    public Texture2D sptwo;
    public Texture2D spone;
    public Texture2D spzero;
    /// <summary>
    /// Seconds counted toward the next special regain; it goes back to zero once it passes two.
    /// </summary>
    public float timer;
    /// <summary>
    /// Initializes a new instance of the <see cref="healthScript"/> class.
    /// </summary>
    public healthScript()
    {
        health = 6;
        special = 10;

    }

	public virtual void Start()
	{
		
	}

    /// <summary>
    /// Tests if the key "z" or "x" key is being pressed for testing.
    /// It loads the corresponding texture onto the health bar and special respectively.
    /// </summary>
	public virtual void Update()
	{
        // The != checks hold health within 0..6, since each key press moves it by exactly one.
        if (Input.GetKeyDown("z") && health != 0) { 
            health--;
            Debug.Log("health dropped");
      
        }


        if (Input.GetKeyDown("x") && health != 6) { 
            health++;
            Debug.Log("health upped");
        }

        // A health value outside 0..6 matches no branch, so the bar keeps whatever texture it had
        // before.
        if (health == 6)
        {
            healthbar.texture = six;
        }
        if (health == 5)
        {
            healthbar.texture = five;
        }
        if (health == 4)
        {
            healthbar.texture = four;
        }
        if (health == 3)
        {
            healthbar.texture = three;
        }
        if (health == 2)
        {
            healthbar.texture = two;
        }
        if (health == 1)
        {
            healthbar.texture = one;
        }
        if (health == 0)
        {
            healthbar.texture = zero;
        }

        // Example: at 60 fps the timer passes 2 after about 121 frames, and special rises by one,
        // say from 7 to 8, until it reaches 10.
        timer += Time.deltaTime;
        Debug.Log(timer);
        if(timer > 2) {
            timer = 0;
        if (special < 10) {
            special += 1;
                } 
            } 

        // Spending runs after the regain, so both can happen in the same frame and leave special
        // unchanged.
        if(Input.GetKeyDown("c") && special != 0) {
            special--;
        }


        if (special == 0)
        {
            specialbar.texture = spzero;
        }
        if (special == 1)
        {
            specialbar.texture = spone;
        }
        if (special == 2)
        {
            specialbar.texture = sptwo;
        }
        if (special == 3)
        {
            specialbar.texture = spthree;
        }
        if (special == 4)
        {
            specialbar.texture = spfour;
        }
        if (special == 5)
        {
            specialbar.texture = spfive;
        }
        if (special == 6)
        {
            specialbar.texture = spsix;
        }
        if (special == 7)
        {
            specialbar.texture = spseven;
        }
        if (special == 8)
        {
            specialbar.texture = speight;
        }
        if (special == 9)
        {
            specialbar.texture = spnine;
        }
        if (special == 10)
        {
            specialbar.texture = spten;
        }
        
    }

	public virtual void Main()
	{
        
	}
}
