/*
 * Lists three navigation modes; Third is the zero default value.
 */
using UnityEngine;

public enum NavMode
{
	Third,
	Cockpit,
	None
}
