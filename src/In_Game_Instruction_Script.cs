/*
 * Shows two fixed text labels near the top of the screen on every GUI pass: a credits note and the
 * key bindings for throttle, sideways, forward and back, and turning.
 */
using UnityEngine;

[System.Serializable]
public class In_Game_Instruction_Script : MonoBehaviour 
{
	public virtual void OnGUI()
	{
	   GUI.Label (new Rect (130, 5, 500, 100), "Copyright Sample Author, 2010\n\nAll artwork in this tutorial was found free online via Turbosquid.com\nthis tutorial can be found on my website, www.author.example/Blog");
		GUI.Label (new Rect (130, 80, 500, 100), "Use the W and S keys to adjust the throttle,\nA and D keys to move the helicopter sideways,\nUP and DOWN to move the helicopter forward and backward,\nand LEFT and RIGHT to turn the helicopter left and right.");
	}
}
