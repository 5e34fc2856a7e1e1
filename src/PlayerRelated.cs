/*
 * Tracks the player's health and energy as integers and shows each one by swapping a texture onto
 * one of two GUITexture bars. Start fills both values to their maxima and pins the bars near the
 * top-left of the screen. The up and down methods change a value, cap any increase at its maximum,
 * and then redraw the matching bar. When health drops to zero or below, the main menu scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerRelated : MonoBehaviour
{
	/// <summary>
	/// The bar methods have textures only for health 1 to 6 and energy 0 to 10, so raising these
	/// maxima leaves the higher values with no image.
	/// </summary>
	public int maxHealth = 6;
	public int curHealth;
	public int maxEnergy = 10;
	public int curEnergy;
	public float energyResetTimer;
	public float energyResetValue;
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
	public bool redSwitch = true;
	public bool blueSwitch;
	public bool yellowSwitch;
	public GameObject[] redPlatforms;
	public GameObject[] bluePlatforms;
	public GameObject[] yellowPlatforms;
	public GameObject platRed;
	public GameObject platBlue;
	public GameObject platYellow;

	public virtual void Start()
	{
		this.curHealth = this.maxHealth;
		this.curEnergy = this.maxEnergy;
		this.energyResetTimer = this.energyResetValue;
		// GUITexture reads the transform's x and y as viewport fractions, so 0.01 and 0.9 place
		// the bar near the top-left, and z is kept unchanged.
		Vector3 healthbarPosition = this.healthbar.transform.position;
		healthbarPosition.x = 0.01f;
		healthbarPosition.y = 0.9f;
		this.healthbar.transform.position = healthbarPosition;
		Vector3 specialbarPosition = this.specialbar.transform.position;
		specialbarPosition.x = 0.01f;
		specialbarPosition.y = 0.8f;
		this.specialbar.transform.position = specialbarPosition;
	}

	public virtual void playerHealthDown(int amount)
	{
		// Health has no lower bound here: 1 minus 3 gives -2, which still triggers gameOver.
		this.curHealth -= amount;
		// Game over fires when health reaches zero or below.
		if (this.curHealth <= 0)
		{
			this.gameOver();
		}

		// For health at or below zero no branch in healthGUI matches, so the bar keeps its
		// previous image.
		this.healthGUI();
	}

	public virtual void playerHealthUp(int amount)
	{
		this.curHealth += amount;
		// Capped at the maximum: 5 plus 3 with maxHealth 6 gives 6.
		if (this.curHealth > this.maxHealth)
		{
			this.curHealth = this.maxHealth;
		}

		this.healthGUI();
	}

	public virtual void healthGUI()
	{
		// Each branch is an exact match, so values outside 1 to 6 leave the current texture in
		// place.
		if (this.curHealth == 1)
		{
			this.healthbar.texture = this.one;
		}

		if (this.curHealth == 2)
		{
			this.healthbar.texture = this.two;
		}

		if (this.curHealth == 3)
		{
			this.healthbar.texture = this.three;
		}

		if (this.curHealth == 4)
		{
			this.healthbar.texture = this.four;
		}

		if (this.curHealth == 5)
		{
			this.healthbar.texture = this.five;
		}

		if (this.curHealth == 6)
		{
			this.healthbar.texture = this.six;
		}
	}

	public virtual void playerEnergyDown(int amount)
	{
		// Energy has no lower bound, and a value below zero matches no branch in EnergyGUI, so the
		// bar keeps its last image.
		this.curEnergy -= amount;
		this.EnergyGUI();
	}

	public virtual void playerEnergyUp(int amount)
	{
		this.curEnergy += amount;
		if (this.curEnergy > this.maxEnergy)
		{
			this.curEnergy = this.maxEnergy;
		}

		this.EnergyGUI();
	}

	public virtual void EnergyGUI()
	{
		if (this.curEnergy == 0)
		{
			this.specialbar.texture = this.spzero;
		}

		if (this.curEnergy == 1)
		{
			this.specialbar.texture = this.spone;
		}

		if (this.curEnergy == 2)
		{
			this.specialbar.texture = this.sptwo;
		}

		if (this.curEnergy == 3)
		{
			this.specialbar.texture = this.spthree;
		}

		if (this.curEnergy == 4)
		{
			this.specialbar.texture = this.spfour;
		}

		if (this.curEnergy == 5)
		{
			this.specialbar.texture = this.spfive;
		}

		if (this.curEnergy == 6)
		{
			this.specialbar.texture = this.spsix;
		}

		if (this.curEnergy == 7)
		{
			this.specialbar.texture = this.spseven;
		}

		if (this.curEnergy == 8)
		{
			this.specialbar.texture = this.speight;
		}

		if (this.curEnergy == 9)
		{
			this.specialbar.texture = this.spnine;
		}

		if (this.curEnergy == 10)
		{
			this.specialbar.texture = this.spten;
		}
	}

	public virtual void gameOver()
	{
		// Loads the scene by its name, and that scene must be included in the build.
		Application.LoadLevel("mainmenu");
	}
}
