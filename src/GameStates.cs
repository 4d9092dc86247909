/*
 * Four serializable game states, PLAY through FAILED, numbered zero to three.
 */
using System;

[Serializable]
public enum GameStates
{
	PLAY = 0,
	PAUSED = 1,
	COMPLETED = 2,
	FAILED = 3,
}
