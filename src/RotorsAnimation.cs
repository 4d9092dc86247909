/*
 * Spins the main rotor about its up axis and the tail rotor about its right axis, at RotorsSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class RotorsAnimation : MonoBehaviour
{
	public Transform MainRotor;

	public Transform TailRotor;

	public float RotorsSpeed;

	public RotorsAnimation()
	{
		RotorsSpeed = 30f;
	}

	public virtual void Update()
	{
		// Degrees per frame, so the speed depends on frame rate. Example: 30 at 60 fps gives 1800
		// degrees per second.
		MainRotor.Rotate(Vector3.up * RotorsSpeed);
		TailRotor.Rotate(Vector3.right * RotorsSpeed);
	}
}
