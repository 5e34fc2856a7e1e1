/*
 * Quits the application when this object's collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class endgame : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.Quit();
	}
}
