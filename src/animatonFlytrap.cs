/*
 * Copies inRange into the Animator's Proximity bool every frame, using the Animator that Start
 * takes from this GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class animatonFlytrap : MonoBehaviour
{
	public Animator animIdle;
	public bool inRange;
	
	public int Speed = 1;
	
	public void  Start (){
		animIdle = ( (Animator)GetComponent(typeof(Animator)) );
	}
	
	public void  Update (){
		if (inRange){
			animIdle.SetBool("Proximity",true);
		}
		if (!inRange){
			animIdle.SetBool("Proximity",false);
		}
		
	}
}
