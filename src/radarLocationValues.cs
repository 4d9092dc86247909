/*
 * Ten serializable values: nine grid positions, top row first, then custom.
 */
using System;

[Serializable]
public enum radarLocationValues
{
	topLeft = 0,
	topCenter = 1,
	topRight = 2,
	middleLeft = 3,
	middleCenter = 4,
	middleRight = 5,
	bottomLeft = 6,
	bottomCenter = 7,
	bottomRight = 8,
	custom = 9,
}
