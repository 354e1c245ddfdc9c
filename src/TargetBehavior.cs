/*
 * Lists three kinds of target movement; Static is the zero default.
 */
using UnityEngine;

public enum TargetBehavior
{
	Static,
	Moving,
	Flying
}
