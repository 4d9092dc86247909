/*
 * Tracks one finger's touch across its lifetime. When the touch begins, its position is tested
 * against four rectangles sized as fractions of the screen; hits set static movement flags on
 * Helicopter_Script and record which zones this finger pressed. Each Update then re-sets the
 * weapon flags on Helicopter_Weapon_Script while the finger stays down. End clears only the flags
 * this tracker recorded.
 */
using UnityEngine;

[System.Serializable]
public class TouchTracker
{
	public int fingerId;
	public Touch touch;
	public bool isDirty;
	
	public float totalTime;
	
	public Touch firstTouch;
	public bool forward;
	public bool backward;
	public bool fireRockets;
	public bool fireBullets;
	
	
	/// <summary>
	/// Calls Begin and then Update, so a touch that starts on a fire zone sets the weapon flag in
	/// its first frame.
	/// </summary>
	public TouchTracker(Touch firstTouch, Transform transform){
		fingerId = firstTouch.fingerId;
		this.firstTouch = firstTouch;
		
		Begin(firstTouch);
        Update(firstTouch);
		}
		
	public virtual void Begin(Touch touch){
		int ScreenWidth = Screen.width;
		int ScreenHeight = Screen.height;
		 // Touch positions count y from the bottom, while these rectangles count y from the top.
		 // For example, y=100 on a 1000-pixel-high screen becomes 900, which falls inside
		 // BackwardZone (870 to 970).
		 Vector2 touchPos = new Vector2 (touch.position.x, Screen.height - touch.position.y);
 
        // Rectangles scale with resolution. On a 1920-pixel-wide screen, ForwardZone spans x from
        // 76.8 to 326.4.
        Rect ForwardZone = new Rect (ScreenWidth *  0.04f , ScreenHeight * 0.72f, ScreenWidth * 0.13f, ScreenHeight * 0.13f);
        Rect BackwardZone = new Rect (ScreenWidth *  0.055f , ScreenHeight * 0.87f, ScreenWidth * 0.1f, ScreenHeight * 0.1f);
        Rect RocketsZone = new Rect (ScreenWidth * 0.73f, ScreenHeight * 0.88f, ScreenWidth * 0.1f, ScreenHeight * 0.1f);
        Rect BulletsZone = new Rect (ScreenWidth * 0.85f, ScreenHeight * 0.86f, ScreenWidth * 0.12f, ScreenHeight * 0.12f);
        
		if (ForwardZone.Contains(touchPos)){
			Helicopter_Script.moveForward = true;
			forward=true;
		}
		if (BackwardZone.Contains(touchPos)){
			Helicopter_Script.moveBackward = true;
			backward=true;
		}
		
		if (BulletsZone.Contains(touchPos)){
            fireBullets = true; 
		}
		
		if (RocketsZone.Contains(touchPos)){
			fireRockets = true;
		}
		}
		
		
	public virtual void Update(Touch touch){
		this.touch = touch;
		isDirty = true;
		// Sums frame time over every Update call for this finger.
		totalTime += Time.deltaTime;
		if(fireBullets){
			Helicopter_Weapon_Script.fireBullets = true;
		}
		if(fireRockets){
			Helicopter_Weapon_Script.fireRockets = true;
		}
	}
	public virtual void Clean(){
		isDirty = false;
	}
	
	public virtual void End(){
		if(forward){
			forward=false;
			 Helicopter_Script.moveForward = false;
		}
		if (backward){
			backward = false;
			Helicopter_Script.moveBackward = false;
		}
        if(fireBullets){
            fireBullets=false;
			Helicopter_Weapon_Script.fireBullets=false;
        }
        if(fireRockets){
            fireRockets=false;
			Helicopter_Weapon_Script.fireRockets=false;
        }
		Vector2 deltaPosition = touch.position - firstTouch.position;
		deltaPosition /= totalTime;
	}
}
