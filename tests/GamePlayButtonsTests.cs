/*
 * Drives the pause menu on the camera by tapping its 3D buttons through Engine.Tap, then checks
 * the shared pause state. Build registers a level-12 scene builder with Play.Fresh and steps once.
 * Each Fact then taps buttons with Tap, which steps a frame per tap, and reads the menu, time
 * scale, player input and sound through Paused. Restarting the level runs the builder again, so
 * the fields are reassigned to the new scene's objects.
 */
using UnityEngine;
using Xunit;

/// <summary>The pause menu of the first-person levels (GamePlayButtons on the camera).</summary>
public class GamePlayButtonsTests
{
	/// <summary>
	/// Set by the builder each time it runs, so after a reload they point at the newly built
	/// objects.
	/// </summary>
	GameObject player, pause, dialog, resume, restart, main, levels;
	/// <summary>
	/// Counts builder runs: the restart test expects 2, one for the first load and one for the
	/// reload.
	/// </summary>
	int builds;

	/// <summary>Level 12: the camera at the origin looking along +z, its 3D buttons at z = 5, the player.</summary>
	void Build ()
	{
		// Left over from other runs: the buttons only work while the game is neither over nor complete.
		PlayerHealthScript.isGameOver = PlayerHealthScript.isGamecomplete = false;
		Play.Fresh (n => {
			builds++;
			GameObject cam = new GameObject ("Main Camera");
			cam.AddComponent<Camera> ();
			cam.AddComponent<AudioSource> ();
			player = new GameObject ("Player");
			player.tag = "Player";
			player.AddComponent<GunHanddle> ();
			player.AddComponent<FPSInputController> ();
			GamePlayButtons buttons = cam.AddComponent<GamePlayButtons> ();
			buttons.pauseButton = pause = Button ("pause", 0, true);
			buttons.dia_pause = dialog = Button ("dia_pause", 2, false);
			buttons.button_res = resume = Button ("resume", 4, false);
			buttons.button_rest = restart = Button ("restart", 6, false);
			buttons.button_main = main = Button ("main", 8, false);
			levels = Button ("levels", 10, true);
			levels.tag = "levels";
		}, 12);
		Engine.Step ();
	}

	static GameObject Button (string name, float x, bool active)
	{
		GameObject button = new GameObject (name);
		// The buttons sit at z = 5 in front of the camera and 2 apart along x, so each tap lands
		// on its own collider.
		button.transform.position = new Vector3 (x, 0, 5);
		button.AddComponent<BoxCollider> ();
		button.SetActive (active);
		return button;
	}

	static void Tap (GameObject button)
	{
		// Taps at the button's x and y on the camera's plane (z = 0); the step after it gives the
		// button's script a frame to react.
		Engine.Tap (new Vector3 (button.transform.position.x, button.transform.position.y, 0));
		Engine.Step ();
	}

	void Paused (bool paused)
	{
		Assert.Equal (paused, dialog.activeSelf);
		// All three menu buttons must follow the dialog; if one stays hidden while paused, this
		// check fails.
		Assert.Equal (paused, resume.activeSelf && restart.activeSelf && main.activeSelf);
		Assert.Equal (paused, GamePlayButtons.isGamePaused);
		Assert.Equal (!paused, player.GetComponent<FPSInputController> ().enabled);
		// Pausing stops scaled time entirely (0), and closing the menu must bring it back to
		// exactly 1.
		Assert.Equal (paused ? 0 : 1, Time.timeScale);
	}

	[Fact]
	public void PauseButtonTogglesThePauseMenuAndResumeCloses ()
	{
		Build ();
		// Set before pausing so the test can see that opening the menu clears it.
		Gun.Zooming = true;
		Tap (pause);
		Paused (true);
		Assert.False (Gun.Zooming);
		Assert.Equal (0, AudioListener.volume);
		Tap (pause);
		Paused (false);

		Tap (pause);
		Tap (resume);
		Paused (false);
		Assert.Equal (1, AudioListener.volume);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void RestartMainAndLevelsButtonsLoadTheirLevels ()
	{
		Build ();
		Tap (pause);
		Tap (restart);
		Assert.Equal (12, Application.loadedLevel);
		Assert.Equal (2, builds);
		Assert.Equal (1, Time.timeScale);

		Engine.Step ();
		Tap (pause);
		Tap (main);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);

		Engine.Step ();
		Tap (pause);
		Tap (levels);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void ClosingThePauseMenuWithThePauseButtonTurnsTheSoundBackOn ()
	{
		Build ();
		Tap (pause);
		Assert.Equal (0, AudioListener.volume);
		Tap (pause);
		Paused (false);
		Assert.Equal (1, AudioListener.volume);
	}
}
