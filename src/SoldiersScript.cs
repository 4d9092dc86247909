/*
 * A marine that blasts knock over. Once Destroyed is set it dies as the other enemies do: it pays
 * $5 once and, if it is one of the mission's targets, is retagged "Finish" and the targets are
 * recounted.
 */
using System;
using UnityEngine;

[Serializable]
public class SoldiersScript : MonoBehaviour
{
	public bool Destroyed;
	private bool Dead;
	private Helicopter_Weapon_Script HelicopterWeaponScript;

	public virtual void Start()
	{
		HelicopterWeaponScript = (Helicopter_Weapon_Script)GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
	}

	public virtual void Update()
	{
		if (Destroyed && !Dead)
		{
			Dead = true;
			AppLevelData.doller += 5;
			if (gameObject.tag.Equals("target"))
			{
				gameObject.tag = "Finish";
				HelicopterWeaponScript.UpdateTargetObjects();
			}
		}
	}
}
