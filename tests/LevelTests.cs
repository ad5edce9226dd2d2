/*
 * Checks the finish, the pause menu and the animated texture. LoadLevel only records the level
 * here, and Engine.shown lists the texts drawn by the last frame's OnGUI.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	[Fact]
	public void FinishLoadsItsLevelWhenThePlayerEnters() {
		zFinishTrigger finish = Make<zFinishTrigger>();
		finish.levelIndex = 3;
		// A collider that is not the player's loads nothing.
		Enter(finish, Make<Collider>());
		Assert.Equal(0, Application.loadedLevel);
		Enter(finish, Player());
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void EscapePausesAndResumeGameResumes() {
		ResumeGameScript pause = Make<Renderer>().gameObject.AddComponent<ResumeGameScript>();
		pause.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(Color.red, pause.renderer.material.color);
		pause.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(Color.magenta, pause.renderer.material.color);

		// The cursor is locked first so the test can see the pause free it.
		Screen.lockCursor = true;
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.False(Screen.lockCursor);
		Assert.Equal(new[] { "Game Paused", "Resume game", "Back to Main Menu" }, Engine.shown);
		Engine.Click("Resume game");
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		// Engine.shown is cleared before each OnGUI, so an empty list means the menu is no longer
		// drawn.
		Engine.Frame();
		Assert.Empty(Engine.shown);
	}

	[Fact]
	public void EscapeAgainClosesTheMenuAndBackToMainMenuRestoresTime() {
		Make<ResumeGameScript>();
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Engine.shown);

		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Engine.Click("Back to Main Menu");
		Engine.Frame();
		// Leaving for the main menu puts time back to 1 as well as requesting sceneMenu.
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("sceneMenu", Application.loadedLevelName);
	}

	[Fact]
	public void AnimatedTextureStepsThroughItsTexturesAndWrapsRound() {
		AnimText anim = Make<Renderer>().gameObject.AddComponent<AnimText>();
		anim.textures = new[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
		// 50 frames a second at 0.02 s a frame: one texture on each frame.
		anim.animfps = 50;
		// The first frame already advances to texture 1, and the third frame wraps round to 0.
		Engine.Frame();
		Assert.Same(anim.textures[1], anim.renderer.material.mainTexture);
		Engine.Frame();
		Assert.Same(anim.textures[2], anim.renderer.material.mainTexture);
		Engine.Frame();
		Assert.Same(anim.textures[0], anim.renderer.material.mainTexture);
	}
}
