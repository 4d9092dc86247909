/*
 * Draws in the editor's scene view a yellow marker and a line to the next linked transform.
 */
using System;
using UnityEngine;

[Serializable]
public class PosGizmos : MonoBehaviour
{
	public Transform NextPosTm;

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(transform.position, 1f);
		Gizmos.DrawLine(transform.position, NextPosTm.position);
	}
}
