/*
 * These tests build the gun shop from plain objects and check paging, buying, selecting, back
 * navigation, score saving and the Android back key. Shop returns a GunSelection with a tagged
 * main camera and five collider buttons spaced along x at z = 5. Tap clicks a button's position
 * and then steps one frame, so the shop has handled the click before the next assert. The saved
 * score is kept in PlayerPrefs under "Score" and an owned gun under "Gun1". Each test sets the
 * score before the first Step so that the shop's start-up read sees it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The gun shop, the saved score and the back key.</summary>
public class ShopAndScoreTests
{
	/// <summary>The shop screen: a main camera looking along +z and the shop's 3D buttons in front of it.</summary>
	static GunSelection Shop ()
	{
		GameObject cam = new GameObject ("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		GameObject go = new GameObject ("gun selection");
		go.AddComponent<AudioSource> ();
		GunSelection shop = go.AddComponent<GunSelection> ();
		shop.txTotalSocre = new GameObject ("total").AddComponent<TextMesh> ();
		shop.Locked = new GameObject ("Locked");
		shop.Guns = new[] { new GameObject ("gun 0"), new GameObject ("gun 1") };
		// Gun 1 starts hidden; paging right must show it and hide gun 0, and paging left must undo
		// that.
		shop.Guns [1].SetActive (false);
		shop.left = Button ("left", 2);
		shop.right = Button ("right", 4);
		shop.Select = Button ("select", 6);
		shop.buyButton = Button ("buy", 8);
		shop.backButton = Button ("back", 10);
		return shop;
	}

	static GameObject Button (string name, float x)
	{
		GameObject button = new GameObject (name);
		// Each button gets its own x, 2 apart, so a tap at one button's position does not land on
		// a neighbour.
		button.transform.position = new Vector3 (x, 0, 5);
		button.AddComponent<BoxCollider> ();
		return button;
	}

	static void Tap (GameObject button)
	{
		Engine.Tap (button.transform.position);
		Engine.Step ();
	}

	[Fact]
	public void GunShopPagesBuysSelectsAndGoesBack ()
	{
		GunSelection shop = null;
		Play.Fresh (n => shop = Shop (), 1);
		// This is set after the build but before the first Step, so the displayed total reads
		// 2500.
		PlayerPrefs.SetInt ("Score", 2500);
		Engine.Step ();
		Assert.Equal ("Total Score = 2500", shop.txTotalSocre.text);
		Tap (shop.right);
		Assert.True (shop.Guns [1].activeSelf);
		Assert.False (shop.Guns [0].activeSelf);
		// The two buys pin the price boundary: with 2500 the buy leaves Gun1 at 0, and with 2501
		// it sets Gun1 to 1.
		Tap (shop.buyButton);
		Assert.Equal (0, PlayerPrefs.GetInt ("Gun1"));
		Tap (shop.left);
		Assert.True (shop.Guns [0].activeSelf);
		Assert.False (shop.Guns [1].activeSelf);
		// Back loads level 0.
		Tap (shop.backButton);
		Assert.Equal (0, Application.loadedLevel);

		// The score goes up by one and a frame is stepped before the same right-and-buy sequence
		// is tried again.
		PlayerPrefs.SetInt ("Score", 2501);
		Engine.Step ();
		Tap (shop.right);
		Tap (shop.buyButton);
		Assert.Equal (1, PlayerPrefs.GetInt ("Gun1"));
		Assert.False (shop.Locked.activeSelf);
		// Once gun 1 is owned, the lock panel is gone and Select loads level 1.
		Tap (shop.Select);
		Assert.Equal (1, Application.loadedLevel);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void ScoreIncreaseShowsTheLevelTotalAndAddsToTheSavedScore ()
	{
		BulletHit score = null;
		Play.Fresh (n => {
			score = new GameObject ("score").AddComponent<BulletHit> ();
			score.scoreCal = new GameObject ("score text").AddComponent<TextMesh> ();
		}, 3);
		PlayerPrefs.SetInt ("Score", 1000);
		Engine.Step ();
		// Two calls of 100 show the level total 200, and each call also adds to the saved score:
		// 1000 + 100 + 100 = 1200.
		score.ScoreIncrease (100);
		score.ScoreIncrease (100);
		Assert.Equal ("200", score.scoreCal.text);
		Assert.Equal (1200, PlayerPrefs.GetInt ("Score"));
	}

	[Fact]
	public void BackKeyOnAndroid ()
	{
		Play.Fresh (n => {
			Shop ();
			new GameObject ("score").AddComponent<BulletHit> ();
		}, 1);
		// The platform is set before the first Step so that the scripts see Android from the
		// start.
		Application.platform = RuntimePlatform.Android;
		Engine.Step ();
		Engine.PressKey (KeyCode.Escape);
		Engine.Step ();
		// With both a shop and a BulletHit in the scene, one Escape is expected to call
		// ShowExitDialog twice.
		Assert.Equal (2, AndroidJavaObject.calls.Count (c => c == "com.unity.exitdialog.MainActivity.ShowExitDialog"));
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));

		Level3 level = Play.Level3 ();
		// The first Escape after Play.Level3 only has to leave the level's camera in place; Escape
		// loads level 2 only after the platform is set to Android again.
		Engine.PressKey (KeyCode.Escape);
		Engine.Step ();
		Assert.True (level.Camera);
		Application.platform = RuntimePlatform.Android;
		Engine.PressKey (KeyCode.Escape);
		Engine.Step ();
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void LockPanelShowsWhileTheShownGunIsLocked ()
	{
		GunSelection shop = null;
		Play.Fresh (n => shop = Shop (), 1);
		Engine.Step ();
		Assert.False (shop.Locked.activeSelf);
		// No Gun1 key has been saved here, so showing gun 1 must show the lock panel, and paging
		// back to gun 0 must hide it.
		Tap (shop.right);
		Assert.True (shop.Locked.activeSelf);
		Tap (shop.left);
		Assert.False (shop.Locked.activeSelf);
		SmallScene.NoErrors ();
	}
}
