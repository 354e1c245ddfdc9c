/*
 * Checks that CamFollowScript carries the camera along a two-node path named camFollow while
 * turning it to its target: after 20 played seconds it should be near x = 20 at height 10, facing
 * the target.
 */
using UnityEngine;
using Xunit;

/// <summary>CamFollowScript rides the "camFollow" iTweenPath, turning to its target.</summary>
public class CamFollowScriptTests
{
	[Fact]
	public void CameraMovesAlongTheCamFollowPathFacingItsTarget ()
	{
		GameObject cam = null, target = null;
		Play.Fresh (n => {
			iTweenPath nodes = new GameObject ("path").AddComponent<iTweenPath> ();
			nodes.pathName = "camFollow";
			nodes.nodes = new[] { new Vector3 (0, 10, 0), new Vector3 (200, 10, 0) };
			target = new GameObject ("heli");
			target.transform.position = new Vector3 (100, 0, 50);
			cam = new GameObject ("Main Camera");
			cam.transform.position = new Vector3 (0, 10, 0);
			cam.AddComponent<CamFollowScript> ().target = target;
		}, 15);

		Play.Seconds (20);
		Vector3 at = cam.transform.position;
		Assert.Equal (20, at.x, 0);
		Assert.Equal (10, at.y, 3);
		Vector3 toTarget = (target.transform.position - at).normalized;
		Vector3 forward = cam.transform.forward;
		// For unit vectors the dot product is the cosine of their angle, so above 0.99 allows
		// about 8 degrees.
		Assert.True (forward.x * toTarget.x + forward.y * toTarget.y + forward.z * toTarget.z > 0.99f);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}
}
