/*
 * Checks each menu script on an object with a Renderer: hover turns it red, leaving gives its
 * resting colour, and a click records the scene name passed to LoadLevel.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	static void CheckItem<T>(Color exitColor, string scene) where T : MonoBehaviour, new() {
		Renderer item = Make<Renderer>();
		item.gameObject.AddComponent<T>();
		item.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(Color.red, item.material.color);
		item.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(exitColor, item.material.color);
		item.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void ItemsHighlightOnHoverAndLoadTheirSceneOnClick() {
		CheckItem<PlayGameScript>(Color.green, "level test 1");
		CheckItem<HighScoreScript>(Color.green, "sceneHighScores");
		CheckItem<CreditsScript>(Color.green, "credits txt");
		CheckItem<optionsScript>(Color.green, "options");
		CheckItem<BackScript>(Color.green, "meniu 1 test");
		// Back_MainMenu_Script rests on white and prints a line starting with OK, which Output
		// captures.
		Assert.StartsWith("OK", Output(() => CheckItem<Back_MainMenu_Script>(Color.white, "sceneMenu")));
		CheckItem<MenuScript>(Color.green, "sceneMenu");
	}
}
