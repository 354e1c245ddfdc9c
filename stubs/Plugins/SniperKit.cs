// Stand-in for the third-party sniper kit (bullets, hit receivers, health, gun, first-person
// input): written from the game's calls, doing the work those calls need and no more.
using UnityEngine;

/// <summary>The gun: only the zoom flag the game reads and sets.</summary>
public class Gun : MonoBehaviour
{
	public static bool Zooming;
}

public class GunHanddle : MonoBehaviour
{
	public void Zoom (bool zoom)
	{
		Gun.Zooming = zoom;
	}
}

/// <summary>The first-person controller; the game switches it and reads the shared check, 1 while the
/// controller is enabled and 0 while it is not.</summary>
public class FPSInputController : MonoBehaviour
{
	public static int check;

	void OnEnable ()
	{
		check = 1;
	}

	void OnDisable ()
	{
		check = 0;
	}
}

/// <summary>Health of a target; hits take their damage off hp.</summary>
public class Status : MonoBehaviour
{
	public int hp = 100;

	public void ApplyDamage (int damage, Vector3 force, int part)
	{
		hp -= damage;
	}
}

/// <summary>Flies along its forward; the first collider its step's ray meets is hit and the bullet is gone.</summary>
public class AS_Bullet : MonoBehaviour
{
	public int Damage = 20;
	public int HitForce = 100;
	public float Speed = 300;

	void Update ()
	{
		float step = Speed * Time.deltaTime;
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit, step)) {
			AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter> ();
			if (hiter)
				hiter.OnHit (hit, this);
			Destroy (gameObject);
			return;
		}
		transform.position = transform.position + transform.forward * step;
	}
}

/// <summary>A part of a target that bullets hit; RootObject is the target that takes the damage.</summary>
public class AS_BulletHiter : MonoBehaviour
{
	public GameObject RootObject;

	void Awake ()
	{
		if (RootObject == null) {
			Transform root = transform;
			while (root.parent != null)
				root = root.parent;
			RootObject = root.gameObject;
		}
	}

	/// <summary>Called by the bullet that hit this part.</summary>
	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
	}

	/// <summary>A hit sound at the point: nothing is heard here.</summary>
	public void AddAudio (Vector3 point)
	{
	}
}
