/*
 * Groups an int index, a float distance and a name together.
 */
using UnityEngine;

struct casthit
{
	public int index;
	public float distance;
	public string name;
}
