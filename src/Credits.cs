/*
 * Builds a fixed credits text once in Start and draws it on every GUI pass in a text area.
 */
using UnityEngine;

[System.Serializable]
public class Credits : MonoBehaviour
{
	public string str;
	
	public void Start()
	{
		// Each entry but the last ends with a newline, so the area shows one credit per line.
		str = "" + "Alex Rowan - Visionary - Game Designer\n" + "Sam Tilden - Visionary - Game Design - Audio Director\n" + "Jordan Pell - Visionary - Game Design - Brogrammer\n" + "Casey Wren - Shirtless Brogramming\n" + "Drew Fenn - Brogrammer\n" + "Quinn Harlow - Brogrammer\n" + "Riley Marsh - Brogrammer - Animation\n" + "Jamie Colter - Level Design - Narrative - Hella Choice Ass\n" + "Taylor Brandt- Level Design better than Devon\n" + "Devon Ashby - Level Design\n" + "Reese Calder - Level Design\n" + "Skyler Dunmore - Lead Artist\n" + "Avery Lusk - Art - Animation - Brogrammer\n" + "Parker Quill - Art\n" + "Emerson Vale - Art\n" + "Hayden Kerr - Audio\n" + "Finley Stroud - Audio\n" + "Blair Ostrand - Optimism Enforcer\n" + "Kendall Pryce - Words and Stuff";
	}
	
	public void Update()
	{
		
	}
	
	public void OnGUI()
	{
		// On a 1920x1080 screen the box is at x 480 and y 170 (270 minus 100). It is 960 wide and
		// about 635 tall.
		GUI.TextArea( new Rect( Screen.width / 4, Screen.height / 4 - 100, Screen.width / 2, Screen.height / 1.7f ) , str );
	}
}
