/*
 * Checks the pickups and the lives count through trigger entries from the SceneTest player.
 * HealthControl.LIVES is static, so the tests set it directly.
 */
using UnityEngine;
using Xunit;

public class PickupTests : SceneTest {
	[Fact]
	public void PrizePlaysGoesAndAddsItsPoints() {
		zPlayer player = Player();
		zPrize prize = Make<zPrize>();
		prize.points = 50;
		prize.audioClip = new AudioClip { name = "coin" };
		Assert.Contains("sound: coin", Output(() => Enter(prize, player)));
		Assert.False(prize);
		Assert.Equal("Score 50", player.gui.text);
	}

	[Fact]
	public void TwoHundredPointsBuyALifeOnlyUnderNine() {
		zPlayer player = Player();
		// 150 + 50 = 200 buys a life, taking lives from 3 to 4, and the 200 is spent: 10 more
		// shows Score 10.
		player.AddScore(150);
		player.AddScore(50);
		Assert.Equal(4, HealthControl.LIVES);
		player.AddScore(10);
		Assert.Equal("Score 10", player.gui.text);

		HealthControl.LIVES = 9;
		// At nine lives, 200 buys nothing and stays in the score: 10 + 200 = 210.
		player.AddScore(200);
		Assert.Equal(9, HealthControl.LIVES);
		Assert.Equal("Score 210", player.gui.text);
	}

	[Fact]
	public void ExtraLifeIsTakenOnlyUnderNineLives() {
		zPlayer player = Player();
		AddLives first = Make<AddLives>();
		Enter(first, player);
		Assert.Equal(4, HealthControl.LIVES);
		// A taken extra life removes its pickup; at nine lives the pickup stays.
		Assert.False(first);

		HealthControl.LIVES = 9;
		AddLives second = Make<AddLives>();
		Enter(second, player);
		Assert.Equal(9, HealthControl.LIVES);
		Assert.True(second);
	}

	[Fact]
	public void SpeedPickupsStackSlowAndRestore() {
		zPlayer player = Player();
		Enter(Make<addspeed>(), player);
		Enter(Make<addspeed>(), player);
		// Two speed pickups from the base 20 give 80; addmelc sets 9 and speednormal restores 20.
		Assert.Equal(80, player.speed);
		Enter(Make<addmelc>(), player);
		Assert.Equal(9, player.speed);
		Enter(Make<speednormal>(), player);
		Assert.Equal(20, player.speed);
	}

	[Fact]
	public void LivesDisplayShowsTheTextureOfTheLivesCount() {
		HealthControl health = Make<GUITexture>().gameObject.AddComponent<HealthControl>();
		Texture2D[] textures = new Texture2D[10];
		for (int i = 1; i <= 9; i++) {
			textures[i] = new Texture2D(1, 1);
			typeof(HealthControl).GetField("health" + i).SetValue(health, textures[i]);
		}
		for (int i = 1; i <= 9; i++) {
			HealthControl.LIVES = i;
			Engine.Frame();
			Assert.Same(textures[i], health.guiTexture.texture);
		}
		// A count of 0 also shows health9.
		HealthControl.LIVES = 0;
		Engine.Frame();
		Assert.Same(textures[9], health.guiTexture.texture);
	}
}
