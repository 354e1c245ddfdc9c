/*
 * Names nine touch positions: three rows, plus sides for each row.
 */
using UnityEngine;

public enum TouchPosition
{
	Top, Middle, Bottom,
	TopLeft, TopRight, 
	MiddleLeft, MiddleRight,
	BottomLeft, BottomRight
}
