/*
 * Handles an ordinary hit: plays audio at the hit point, then runs base handling.
 */
using UnityEngine;

public class Hit_Normal : AS_BulletHiter
{
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		this.AddAudio(hit.point);
		base.OnHit(hit, bullet);
	}
}
