/*
 * The player aircraft's weapons. Update keeps CrossHairTargetPos on the point under the screen's
 * centre and fires bullets and rockets at their rates while TouchTracker holds the fire flags.
 * UpdateTargetObjects recounts the mission's "target" objects and completes the mission when none
 * is left.
 */
using System;
using UnityEngine;

[Serializable]
public class Helicopter_Weapon_Script : MonoBehaviour
{
	[NonSerialized]
	public static bool fireBullets;
	[NonSerialized]
	public static bool fireRockets;

	public Camera mCamera;
	public GameObject BulletPrefab;
	public GameObject RocketPrefab;
	public Transform GunPos;
	public Transform RocketPos;
	public float BulletDelay = 0.1f;
	public float RocketDelay = 0.5f;
	public Vector3 CrossHairTargetPos;
	public int TargetObjects;
	private float BulletTimer;
	private float RocketTimer;

	public virtual void Start()
	{
		UpdateCrossHair();
	}

	public virtual void Update()
	{
		UpdateCrossHair();
		BulletTimer += Time.deltaTime;
		RocketTimer += Time.deltaTime;
		if (fireBullets && BulletTimer >= BulletDelay)
		{
			BulletTimer = 0;
			Instantiate(BulletPrefab, GunPos.position, GunPos.rotation);
		}
		if (fireRockets && RocketTimer >= RocketDelay)
		{
			RocketTimer = 0;
			Instantiate(RocketPrefab, RocketPos.position, RocketPos.rotation);
		}
	}

	/// <summary>
	/// The crosshair sits at the screen's centre: the first collider along the camera's view other
	/// than this aircraft's own and its bullets' and rockets', else a point far along it.
	/// </summary>
	public virtual void UpdateCrossHair()
	{
		Vector3 direction = mCamera.transform.forward;
		CrossHairTargetPos = mCamera.transform.position + direction * 1000;
		float nearest = float.MaxValue;
		foreach (RaycastHit hit in Physics.RaycastAll(mCamera.transform.position, direction))
		{
			if (hit.collider.gameObject != gameObject && hit.distance < nearest && !hit.collider.GetComponent<BulletProjectile>() && !hit.collider.GetComponent<RocketProjectile>())
			{
				nearest = hit.distance;
				CrossHairTargetPos = hit.point;
			}
		}
	}

	public virtual void UpdateTargetObjects()
	{
		TargetObjects = GameObject.FindGameObjectsWithTag("target").Length;
		if (TargetObjects == 0)
		{
			GamePlayGUI.gameState = GameStates.COMPLETED;
			Time.timeScale = 0;
			// Mission N is opened in the mission menu once Level >= N.
			PlayerPrefs.SetInt("Level", Mathf.Max(PlayerPrefs.GetInt("Level", 1), Application.loadedLevel + 1));
			PlayerPrefs.Save();
		}
	}
}
