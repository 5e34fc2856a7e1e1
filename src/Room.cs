using System;

/// <summary>
/// An enumeration to represent the different rooms that the player can be in.
/// </summary>
[System.Serializable]
public enum Room
{
    /// <summary>
    /// Declaration order fixes each room's underlying value, so inserting or reordering changes
    /// saved or serialized values.
    /// </summary>
    redRoom,
    blueRoom,
    yellowRoom,
    blackRoom,
};
