/*
 * Lists four states an AI can be in; Idle is the zero default.
 */
using UnityEngine;

public enum AIState
{
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}
