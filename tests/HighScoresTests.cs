/*
 * Checks that the high-score script fills ten TextMesh objects made as hs3d1 to hs3d10, in order,
 * from the ten lines of HighScoresFile.txt in the program's folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class HighScoresTests : SceneTest {
	[Fact]
	public void StartShowsEachLineOfTheShippedFileInItsTaggedText() {
		TextMesh[] texts = new TextMesh[10];
		for (int i = 0; i < 10; i++)
			texts[i] = Make<TextMesh>("hs3d" + (i + 1));
		Make<HighScoresScript>();
		Engine.Frame();
		string[] lines = File.ReadAllLines(Application.dataPath + "/HighScoresFile.txt");
		Assert.Equal(10, lines.Length);
		for (int i = 0; i < 10; i++)
			Assert.Equal(lines[i], texts[i].text);
	}
}
