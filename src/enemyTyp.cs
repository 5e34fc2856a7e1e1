using System;

/// <summary>
/// An enumeration to represent the different types of enemies.
/// </summary>
[System.Serializable]
public enum enemyTyp{
	/// <summary>
	/// Underlying values follow this order, so new kinds belong at the end to keep serialized
	/// values stable.
	/// </summary>
	redWiz,yellowWiz,blueWiz,whiteWiz,bookDragon,bookBat,bush,flyTrap,water
		
}
