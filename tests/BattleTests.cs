/*
 * Tests the battle scene through Host commands: the bars, the coins, the saved total and the
 * music, checked against the values Scenes gives the scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : Game
{
	[Fact]
	public void HealthBarFollowsHealth()
	{
		var host = new Host("itachi");
		host.Line("touch fighter sandninja");
		// One sandninja touch costs 0.08 health, and the health Image's fill follows it.
		Assert.Equal(0.92f, Find<health>().playerHealth, 3);
		Assert.Equal(0.92f, Find<health>().GetComponent<Image>().fillAmount, 3);
	}

	[Fact]
	public void ChakraBarFollowsChakraAndRefillsEveryDelay()
	{
		var host = new Host("itachi");
		var kee = Find<chakra>();
		host.Line("Fireattack");
		Assert.Equal(0.7f, kee.playerMana, 3);
		Assert.Equal(0.7f, kee.GetComponent<Image>().fillAmount, 3);
		// Fireattack took 0.3. Refills of 0.1 come at about 2 s and 4 s of scene time, so the
		// clock at 1.93 s shows no refill and at 2.13 s shows one.
		host.Line("wait 1.9");
		Assert.Equal(0.7f, kee.playerMana, 3);
		host.Line("wait 0.2");
		Assert.Equal(0.8f, kee.playerMana, 3);
		host.Line("wait 1.8");
		Assert.Equal(0.8f, kee.playerMana, 3);
		host.Line("wait 0.2");
		Assert.Equal(0.9f, kee.playerMana, 3);
	}

	[Fact]
	public void BarsArePulledBackAboveOne()
	{
		var host = new Host("itachi");
		Find<health>().playerHealth = 1.5f;
		Find<chakra>().playerMana = 1.5f;
		Find<substitutionbar>().playerSub = 1.5f;
		// 0.02 s rounds to one frame of 1/60 s, which is enough for every bar to be pulled back to
		// 1.
		host.Line("wait 0.02");
		Assert.Equal(1f, Find<health>().playerHealth);
		Assert.Equal(1f, Find<chakra>().playerMana);
		Assert.Equal(1f, Find<substitutionbar>().playerSub);
	}

	[Fact]
	public void SubstitutionSpendsHalfTheBarWhenMoreThanHalfIsLeft()
	{
		var host = new Host("itachi");
		var bar = Find<substitutionbar>();
		host.Report();
		// Reporting first resets the list of objects seen, so the next report lists only what the
		// command makes.
		Assert.Equal(new[] { "left(Clone) (-3, 0)" }, Appeared(host.Line("Leftactive")));
		Assert.Equal(0.5f, bar.playerSub, 3);
		// At 0.5 the bar is no longer more than half full, so neither side fires and nothing is
		// spent.
		Assert.Empty(Appeared(host.Line("Rightactive")));
		Assert.Empty(Appeared(host.Line("Leftactive")));
		Assert.Equal(0.5f, bar.playerSub, 3);
		Assert.Equal(0.5f, bar.GetComponent<Image>().fillAmount, 3);
		host.Line("wait 2.1");
		Assert.Equal(0.6f, bar.playerSub, 3);
		// A refill of 0.1 lifts the bar to 0.6, which is more than half, so the right copy appears
		// and 0.5 is spent, leaving 0.1.
		Assert.Equal(new[] { "right(Clone) (3, 0)" }, Appeared(host.Line("Rightactive")));
		Assert.Equal(0.1f, bar.playerSub, 3);
	}

	[Fact]
	public void BattleShowsSavedAndEarnedCoinsAndSavesThemAtGameOver()
	{
		PlayerPrefs.SetInt("banks", 5);
		var host = new Host("itachi");
		host.Line("wait 3.1");
		host.Line("touch sandguyleft(Clone) itachi");
		host.Line("wait 0.02");
		// The coin text shows 5 saved plus 1 earned.
		Assert.Equal("6", Find<Text>().text);
		// Twelve touches take health from 1 to 0.04 and save nothing; the thirteenth takes it
		// below zero, loads scene 3 and saves 6.
		for (var i = 0; i < 12; i++) host.Line("touch fighter sandninja");
		Assert.False(host.ended);
		Assert.Equal(0.04f, Find<health>().playerHealth, 3);
		Assert.Equal(5, PlayerPrefs.GetInt("banks"));
		Assert.Equal("loads scene 3", host.Line("touch fighter sandninja"));
		Assert.Equal(6, PlayerPrefs.GetInt("banks"));
	}

	[Fact]
	public void GameOverComesAtHealthZero()
	{
		var host = new Host("itachi");
		Find<health>().playerHealth = 0.001f;
		host.Line("wait 0.02");
		Assert.False(host.ended);
		Find<altmoney>().sums = 2;
		Find<health>().playerHealth = 0;
		Assert.Equal("loads scene 3", host.Line("wait 0.02"));
		Assert.Equal(2, PlayerPrefs.GetInt("banks"));
	}

	[Fact]
	public void BattleMusicPlaysWhenTheSceneStarts()
	{
		new Host("kisame");
		Assert.True(Find<AudioSource>().isPlaying);
	}
}
