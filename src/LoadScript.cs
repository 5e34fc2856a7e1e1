using System;
using UnityEngine;

/// <summary>
/// A script that represents the level select locations on the level select screen.
/// </summary>
[System.Serializable]
public class LoadScript : MonoBehaviour
{
	/// <summary>
	/// Variable to store the level to load.
	/// </summary>
	///<value> The <c>levelname</c> string is set to the inspector.</value>
	public string levelname;
    /// <summary>
    /// Initializes a new instance of the <see cref="LoadScript"/> class.
    /// </summary>
    public LoadScript()
    {
		// This default is replaced by the inspector value, which must name a level in the build
		// settings or loading fails.
		levelname ="levelname";
    }

	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		
	}

    /// <summary>
    /// Raises the mouse down event on a level select screen.
    /// </summary>
	public virtual void OnMouseDown()
	{
		// Loading replaces the current level, so nothing on this screen runs after this call.
		Application.LoadLevel(levelname);
	}

	public virtual void Main()
	{
		
	}
}
