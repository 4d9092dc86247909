using System;
using UnityEngine;

[Serializable]
public class HelicopterControlScript : MonoBehaviour {
	// Assign the main rotor of the helicopter as an object in the Unity inspector.
	public GameObject main_Rotor_GameObject;
	// Assign the tail rotor of the helicopter as an object in the Unity inspector.
	public GameObject tail_Rotor_GameObject;
	// The maximum force that the main rotor can exert.
	public float max_Rotor_Force = 22241.107f;
	// Stores the velocity of the main rotor.
	private float rotor_Velocity;
	// Stores the rotation angle of the main rotor.
	private float rotor_Rotation;
	// The maximum force that the tail rotor can exert.
	public float max_tail_Rotor_Force = 15000;
	// The maximum velocity that the tail rotor can reach.
	public float max_Tail_Rotor_Velocity = 2200;
	// Stores the velocity of the tail rotor.
	private float tail_Rotor_Velocity;
	// Stores the rotation angle of the tail rotor.
	private float tail_Rotor_Rotation;
	// The relative torque in the forward direction.
	public float forward_Rotor_Torque_Multiplier = 0.5f;
	// The relative torque in the sideways direction.
	public float sideways_Rotor_Torque_Multiplier = 0.5f;

	public int w;
	public int h;

	[NonSerialized]
	public static float max_Rotor_Velocity = 7200;
	[NonSerialized]
	public static bool main_Rotor_Active = true;
	[NonSerialized]
	public static bool tail_Rotor_Active = true;
	public float HSliderValue = 0;
	public float VSliderValue = 0;

	public Quaternion to;

	public void Start () {
		w = Screen.width;
		h = Screen.height;
	}

	/// <summary>
	/// Moves by editing the transform directly rather than applying rotor forces.
	/// </summary>
	public void FixedUpdate() {

		RaycastHit hit = new RaycastHit();
		// Casting from one unit below the pivot skips the craft's own collider; on a miss
		// hit.distance stays 0, so the climb below also runs.
		Physics.Raycast(transform.position - Vector3.up, -Vector3.up, out hit);

		// Each step covers deltaTime of a 5 unit offset, about 0.1 unit at 0.02 s.
		if (hit.distance <= 30)
			transform.position = Vector3.Lerp(transform.position, transform.position + Vector3.up * 5, Time.deltaTime);

		if (Input.GetAxis("Vertical") != 0) {
			print ("vertical");
			transform.position = Vector3.Lerp (transform.position, transform.position + transform.forward * Input.GetAxis ("Vertical") * 15, Time.deltaTime);
		}

		transform.position = Vector3.Lerp(transform.position, transform.position + transform.forward * VSliderValue * -10, Time.deltaTime);

		// Pitch and roll lean towards the sliders' angles at the current heading. The heading turns
		// on from where it is by a 0.5 * deltaTime share of 350 degrees a step at full slider, as a
		// turn of its own, so that a turn past 180 degrees doesn't wrap into a short one the other way.
		to = Quaternion.Euler(VSliderValue * -15, transform.eulerAngles.y, HSliderValue * -15);

		transform.rotation = Quaternion.Euler(0, HSliderValue * -350 * Time.deltaTime * 0.5f, 0) * Quaternion.Lerp (transform.rotation, to, Time.deltaTime * 0.5f);
	}

	
	public void Update () {
	}
	
	public void OnGUI () {
		// Sliders are laid out from the screen size cached in Start, so a later resize leaves them
		// in place.
		HSliderValue = GUI.HorizontalSlider(new Rect(w * 0.1f, h * 0.9f, w * 0.8f, h * 0.1f), HSliderValue, -1, 1);
		VSliderValue = GUI.VerticalSlider(new Rect(w * 0.9f, h * 0.1f, w * 0.1f, h * 0.8f), VSliderValue, -1, 1);
	}
}
