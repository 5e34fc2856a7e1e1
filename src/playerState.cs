using System;
using UnityEngine;


/// <summary>
/// An enumeration to represent the different states the player can be in.
/// </summary>
[System.Serializable]
public enum playerState{
	/// <summary>
	/// Only two states exist, so every state check reduces to whether the player is on land.
	/// </summary>
	onLand,notOnLand
	
}
