/*
 * Recolors a segmented character's body-part sprites every frame from three flags: redSwitch swaps
 * the torso, upper arm, lower arm and hand between color and mono sprites, blueSwitch does the
 * same for the four leg segments, and yellowSwitch for the head. Each frame every flag runs either
 * its color method or its mono method, so the sprites follow the flags' current values and setting
 * a flag is all another component has to do.
 */
using System;
using UnityEngine;

[Serializable]
public class animationScript : MonoBehaviour
{
	public Sprite Sprite;
	
	public Sprite headColor;
	public Sprite headMono;
	
	public Sprite torsoColor;
	public Sprite torsoMono;
	
	public Sprite uparmColor;
	public Sprite uparmMono;
	
	public Sprite lowarmColor;
	public Sprite lowarmMono;
	
	public Sprite handColor;
	public Sprite handMono;
	
	public Sprite uplegColor;
	public Sprite uplegMono;
	
	public Sprite lowlegColor;
	public Sprite lowlegMono;
	
	/// <summary>
	/// Read every frame by Update; nothing in this class sets them.
	/// </summary>
	public bool redSwitch = false;
	public bool blueSwitch = false;
	public bool yellowSwitch = false;
	
	
	public GameObject torso;
	public GameObject tArm;
	public GameObject lAmr;
	public GameObject bHiLeg;
	public GameObject bLoLeg;
	public GameObject fHiLeg;
	public GameObject fLoLeg;
	public GameObject hand;
	public GameObject head;
	
	public void  Start (){
		
	}
	
	public void  Update (){
		if (redSwitch){
			redHue();
		}
		if (blueSwitch){
			blueHue();
		}
		if (yellowSwitch){
			yellowHue();
		}
		if (!redSwitch){
			redMono();
		}
		if (!blueSwitch){
			blueMono();
		}
		if (!yellowSwitch){
			yellowMono();
		}
		
	}
	
	/// <summary>
	/// Each part's SpriteRenderer is fetched from its GameObject on every call, so every assigned
	/// part needs one.
	/// </summary>
	public void  redMono (){
		( (SpriteRenderer)torso.GetComponent(typeof(SpriteRenderer)) ).sprite = torsoMono;
		( (SpriteRenderer)tArm.GetComponent(typeof(SpriteRenderer)) ).sprite = uparmMono;
		( (SpriteRenderer)lAmr.GetComponent(typeof(SpriteRenderer)) ).sprite = lowarmMono;
		( (SpriteRenderer)hand.GetComponent(typeof(SpriteRenderer)) ).sprite = handMono;
		
	}
	
	/// <summary>
	/// Front and back legs use the same upper and lower leg sprites.
	/// </summary>
	public void  blueMono (){
		( (SpriteRenderer)bHiLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = uplegMono;
		( (SpriteRenderer)bLoLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = lowlegMono;
		( (SpriteRenderer)fHiLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = uplegMono;
		( (SpriteRenderer)fLoLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = lowlegMono;
	}
	
	public void  yellowMono (){
		( (SpriteRenderer)head.GetComponent(typeof(SpriteRenderer)) ).sprite = headMono;
		
	}
	
	public void  redHue (){
		( (SpriteRenderer)torso.GetComponent(typeof(SpriteRenderer)) ).sprite = torsoColor;
		( (SpriteRenderer)tArm.GetComponent(typeof(SpriteRenderer)) ).sprite = uparmColor;
		( (SpriteRenderer)lAmr.GetComponent(typeof(SpriteRenderer)) ).sprite = lowarmColor;
		( (SpriteRenderer)hand.GetComponent(typeof(SpriteRenderer)) ).sprite = handColor;
		Debug.Log("fucking red on you");
	}
	
	public void  blueHue (){
		( (SpriteRenderer)bHiLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = uplegColor;
		( (SpriteRenderer)bLoLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = lowlegColor;
		( (SpriteRenderer)fHiLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = uplegColor;
		( (SpriteRenderer)fLoLeg.GetComponent(typeof(SpriteRenderer)) ).sprite = lowlegColor;
	}
	
	public void  yellowHue (){
		( (SpriteRenderer)head.GetComponent(typeof(SpriteRenderer)) ).sprite = headColor;
	}
}
