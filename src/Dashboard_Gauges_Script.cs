/*
 * Draws the altimeter and throttle textures in the top-left corner and prints the distance to the
 * ground. That distance comes from a downward raycast started one unit below the player, done on
 * every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class Dashboard_Gauges_Script : MonoBehaviour 
{
    public GameObject player_gameobject;
	public Texture altimeter_texture;
	public Texture[] throttle_texture;
	private float helicopter_throttle;
	
	public virtual void OnGUI()
	{
		helicopter_throttle=player_gameobject.GetComponent<Helicopter_Script>().rotor_Velocity;
		RaycastHit hit=new RaycastHit();
		Physics.Raycast(player_gameobject.transform.position - Vector3.up,-Vector3.up,out hit);
		GUI.Label (new Rect (0, 0, 128, 128), altimeter_texture);//this is our altimeter
		//this is our throttle
		GUI.Label (new Rect (0, 128, 128, 128), throttle_texture[(int)(helicopter_throttle*10)]);
		GUI.Label (new Rect (40, 40, 256, 256), Mathf.Round (hit.distance) + " m");
		GUI.Label (new Rect (20, 182, 256, 256), "ENG");
	}
}
