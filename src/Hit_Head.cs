/*
 * Handles bullet hits on a head collider. It applies tripled damage to the struck object's Status
 * component, plays hit audio and runs the base hit handling. When the collider's tag is one of
 * hit_head1 to hit_head40, it also raises the matching static flag and asks the ScoreCalculator
 * found in Start to score a headshot. The forty flags are static, so all Hit_Head instances and
 * any class reading them share one set, and each instance's Start clears them all. A coroutine
 * shows the failed dialog after a two-second delay and then freezes game time.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides OnHit from AS_BulletHiter; RootObject, AddAudio and the base hit behaviour come from
/// that base class.
/// </summary>
public class Hit_Head : AS_BulletHiter
{
	/// <summary>
	/// Static flags, one per head tag; a flag turns true when a bullet hits a collider carrying its
	/// numbered tag and stays true until some Hit_Head's Start runs again.
	/// </summary>
	public static bool head1;

	public static bool head2;

	public static bool head3;

	public static bool head4;

	public static bool head5;

	public static bool head6;

	public static bool head7;

	public static bool head8;

	public static bool head9;

	public static bool head10;

	public static bool head11;

	public static bool head12;

	public static bool head13;

	public static bool head14;

	public static bool head15;

	public static bool head16;

	public static bool head17;

	public static bool head18;

	public static bool head19;

	public static bool head20;

	public static bool head21;

	public static bool head22;

	public static bool head23;

	public static bool head24;

	public static bool head25;

	public static bool head26;

	public static bool head27;

	public static bool head28;

	public static bool head29;

	public static bool head30;

	public static bool head31;

	public static bool head32;

	public static bool head33;

	public static bool head34;

	public static bool head35;

	public static bool head36;

	public static bool head37;

	public static bool head38;

	public static bool head39;

	public static bool head40;

	/// <summary>
	/// Looked up once in Start; if the scene has no ScoreCalculator it stays null, and a hit on a
	/// matching tag would then throw when scoring.
	/// </summary>
	private ScoreCalculator Sc;

	private void Start()
	{
		this.Sc = (ScoreCalculator)UnityEngine.Object.FindObjectOfType(typeof(ScoreCalculator));
		// Clears all forty flags; because they are static, a Hit_Head whose Start runs after hits
		// were recorded wipes those records for every instance.
		Hit_Head.head1 = false;
		Hit_Head.head2 = false;
		Hit_Head.head3 = false;
		Hit_Head.head4 = false;
		Hit_Head.head5 = false;
		Hit_Head.head6 = false;
		Hit_Head.head7 = false;
		Hit_Head.head8 = false;
		Hit_Head.head9 = false;
		Hit_Head.head10 = false;
		Hit_Head.head11 = false;
		Hit_Head.head12 = false;
		Hit_Head.head13 = false;
		Hit_Head.head14 = false;
		Hit_Head.head15 = false;
		Hit_Head.head16 = false;
		Hit_Head.head17 = false;
		Hit_Head.head18 = false;
		Hit_Head.head19 = false;
		Hit_Head.head20 = false;
		Hit_Head.head21 = false;
		Hit_Head.head22 = false;
		Hit_Head.head23 = false;
		Hit_Head.head24 = false;
		Hit_Head.head25 = false;
		Hit_Head.head26 = false;
		Hit_Head.head27 = false;
		Hit_Head.head28 = false;
		Hit_Head.head29 = false;
		Hit_Head.head30 = false;
		Hit_Head.head31 = false;
		Hit_Head.head32 = false;
		Hit_Head.head33 = false;
		Hit_Head.head34 = false;
		Hit_Head.head35 = false;
		Hit_Head.head36 = false;
		Hit_Head.head37 = false;
		Hit_Head.head38 = false;
		Hit_Head.head39 = false;
		Hit_Head.head40 = false;
	}

	/// <summary>
	/// Damage and audio happen for any collider routed to this component; only the tag checks below
	/// depend on which collider was struck.
	/// </summary>
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		if (base.RootObject.GetComponent<Status>())
		{
			// Damage is three times the bullet's value, so a bullet with Damage 10 deals 30; the
			// force is the bullet's forward direction scaled by HitForce. The call is skipped
			// without error when the root object has no Status.
			base.RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage * 3, bullet.transform.forward * bullet.HitForce, 2);
		}
		this.AddAudio(hit.point);
		// Runs the base behaviour after this override's damage and audio, so those two always
		// happen first.
		base.OnHit(hit, bullet);
		Debug.Log("hit name = " + hit.collider.name);
		// The checks are separate ifs rather than else-if, but a collider has one tag, so at most
		// one flag is set and scoring runs at most once per hit; any tag outside hit_head1 to
		// hit_head40 sets nothing and scores nothing.
		if (hit.collider.gameObject.tag == "hit_head1")
		{
			Hit_Head.head1 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head2")
		{
			Hit_Head.head2 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head3")
		{
			Hit_Head.head3 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head4")
		{
			Hit_Head.head4 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head5")
		{
			Hit_Head.head5 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head6")
		{
			Hit_Head.head6 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head7")
		{
			Hit_Head.head7 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head8")
		{
			Hit_Head.head8 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head9")
		{
			Hit_Head.head9 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head10")
		{
			Hit_Head.head10 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head11")
		{
			Hit_Head.head11 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head12")
		{
			Hit_Head.head12 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head13")
		{
			Hit_Head.head13 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head14")
		{
			Hit_Head.head14 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head15")
		{
			Hit_Head.head15 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head16")
		{
			Hit_Head.head16 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head17")
		{
			Hit_Head.head17 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head18")
		{
			Hit_Head.head18 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head19")
		{
			Hit_Head.head19 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head20")
		{
			Hit_Head.head20 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head21")
		{
			Hit_Head.head21 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head22")
		{
			Hit_Head.head22 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head23")
		{
			Hit_Head.head23 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head24")
		{
			Hit_Head.head24 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head25")
		{
			Hit_Head.head25 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head26")
		{
			Hit_Head.head26 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head27")
		{
			Hit_Head.head27 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head28")
		{
			Hit_Head.head28 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head29")
		{
			Hit_Head.head29 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head30")
		{
			Hit_Head.head30 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head31")
		{
			Hit_Head.head31 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head32")
		{
			Hit_Head.head32 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head33")
		{
			Hit_Head.head33 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head34")
		{
			Hit_Head.head34 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head35")
		{
			Hit_Head.head35 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head36")
		{
			Hit_Head.head36 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head37")
		{
			Hit_Head.head37 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head38")
		{
			Hit_Head.head38 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head39")
		{
			Hit_Head.head39 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
		if (hit.collider.gameObject.tag == "hit_head40")
		{
			Hit_Head.head40 = true;
			this.Sc.ScoreCalculateHeadShot();
		}
	}

	/// <summary>
	/// Waits two seconds, then shows the failed dialog from the GameDialogs on the main camera. It
	/// then hides the first child of the ui object's child at index 35 and stops game time.
	/// </summary>
	private IEnumerator lvlfailed()
	{
		// WaitForSeconds counts scaled time, so the delay stretches if timeScale is lowered and
		// never ends while it is zero.
		yield return new WaitForSeconds(2f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		// GetChild throws if the ui object has fewer than 36 children or if that child has none.
		GameObject.FindWithTag("ui").transform.GetChild(35).GetChild(0).gameObject.SetActive(false);
		// A timeScale of zero halts scaled time, freezing physics and time-based updates until it
		// is set back.
		Time.timeScale = 0f;
		yield break;
	}
}
