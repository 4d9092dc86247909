/*
 * Four serializable enemy states, IDLE through DEAD, numbered zero to three.
 */
using System;

[Serializable]
public enum EnemyStates
{
	IDLE = 0,
	RUN = 1,
	FIRE = 2,
	DEAD = 3,
}
