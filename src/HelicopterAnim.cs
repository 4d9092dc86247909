/*
 * Drives a scripted intro flight. Each frame it spins the main rotor, switches to the next
 * waypoint once within 2 units of the current one, then turns and moves the object toward it.
 * Reaching the third waypoint starts the rocket coroutine and a seven-second alpha tween on the
 * title rectangle, whose completion callback loads the MainMenu scene. Start runs before the first
 * Update, so Titrect and Target are set before Update reads them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HelicopterAnim : MonoBehaviour 

{

public  GameObject Pos1;
public  GameObject Pos2;
public  GameObject Pos3;
public  GameObject Pos4;
public  Transform MainRotor;
public  Transform TailRotor;
public  GameObject RocketPrefabR;
public  GameObject RocketPrefabL;
public  Transform RightWeapon;
public  Transform LeftWeapon;
public  Transform Target;
public  GUIStyle Title;
public  LTRect Titrect;
	
	[System.NonSerialized]
	//used to activate GUI Label
	public static bool showTitle ;
	
	// Use this for initialization
	public virtual void  Start (){
		
		showTitle =  false;
		
		// Places a box 10% of the screen in each dimension, e.g. at (864, 486) with size 192x108
		// on a 1920x1080 screen.
		Titrect = new LTRect(Screen.width * .45f, Screen.height *  .45f, Screen.width * .10f, Screen.height * .10f );
	
		// Fades Titrect's alpha to 0 over one second.
		tween();
		
	
		Title.fontSize = AppLevelData.GetFontSize(12);
		
		
		// Pos1 is the first destination; Update advances from here.
		Target = Pos1.transform;
		
	}
	
	public virtual void  OnGUI (){
		if(showTitle)
		GUI.Label(Titrect.rect,"Gunship Heli Air Attack", Title );
		
	}
	
	public virtual void  tween (){
	
	LeanTween.alpha(Titrect, 0.0f, 1.0f).setEase(LeanTweenType.easeOutQuad);
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
		MainRotor.Rotate(Vector3.up * 20);	
		
		//if helicopter is at Pos1 then target is set to Positio 2		


		LTDescr titleTween;
		
		// Only the first matching waypoint counts each frame; Pos4 has no branch, so Target stays
		// Pos4 once set.
		if(Vector3.Distance(transform.position , Pos1.transform.position) < 2)
		{
			Target = Pos2.transform;
		}

		//if helicopter is at Pos2 then target is set to Positio 3
		else if(Vector3.Distance(transform.position , Pos2.transform.position) < 2)
		{
			Target = Pos3.transform;
		}

		//if helicopter is at Pos3 then target is set to Positio 4
		else if(Vector3.Distance(transform.position , Pos3.transform.position) < 2)
		{
			Target = Pos4.transform;
			StartCoroutine(FireRockets());
		
			// Alpha rises to 1 over 7 seconds; on completion LoadMainMenu loads the menu.
			titleTween = LeanTween.alpha(Titrect, 1.0f, 7.0f).setEase(LeanTweenType.easeInCirc);
			titleTween.setOnComplete(LoadMainMenu).setEase(LeanTweenType.easeOutQuad);
		
		}
		
	
		//get the point in which the Target is in
		Vector3 pointDirection = Target.position ;
		
		//calculate the direction of the helicopter to the target
		Quaternion rotDirection = Quaternion.LookRotation(pointDirection - transform.position, Vector3.up);
		
		// Slowly turns the Helicopter to look at the Target 
		transform.rotation = Quaternion.Slerp(transform.rotation, rotDirection, Time.deltaTime * 0.3f);
		
		// The function Moves the Helicopter from its current position to the Target with a speed
		transform.position = Vector3.MoveTowards(transform.position, Target.position ,  Time.deltaTime * 915.5f);
	}
	
	public virtual void  LoadMainMenu (){
		Application.LoadLevel("MainMenu");
	}
	
	public virtual IEnumerator  FireRockets (){
		Quaternion rotation = transform.rotation * Quaternion.Euler(0, 90, 0);
		// Moves the assigned rocket objects to the weapon mounts before showing them; the left one
		// appears one second after the right.
		RocketPrefabR.transform.position = RightWeapon.position;
		RocketPrefabL.transform.position = LeftWeapon.position;
		RocketPrefabR.SetActive(true);
		yield return  new WaitForSeconds(1);
		RocketPrefabL.SetActive(true);

	}
}
