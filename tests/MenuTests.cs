/*
 * Drives the "menu" and "splash" scenes through Host and compares Line's reply text, such as
 * "loads scene N" or "the game quit", with the expected result. The shop tests also check the
 * "banks" coin count in PlayerPrefs. The Game base points PlayerPrefs at a new file for each test
 * instance, so every test starts with no saved coins.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void MainMenuEntersCreditsAndQuits()
	{
		Assert.Equal("loads scene 4", new Host("menu").Line("Enterroom"));
		Assert.Equal("loads scene 29", new Host("menu").Line("Creditroom"));
		Assert.Equal("the game quit", new Host("menu").Line("Exitroom"));
	}

	[Fact]
	public void TimedScreenLoadsItsRoomOnlyOnceItsTimeHasPassed()
	{
		// The splash screen must still be running after 2.9 s and must load scene 1 once a further
		// 0.2 s brings the total to 3.1 s. Its switch time therefore lies after 2.9 s and by 3.1
		// s.
		var host = new Host("splash");
		host.Line("wait 2.9");
		Assert.False(host.ended);
		Assert.Equal("loads scene 1", host.Line("wait 0.2"));
	}

	[Theory]
	[InlineData("Clickmifune", 5, 5)]
	[InlineData("Clickitachi", 80, 7)]
	[InlineData("Clickedoitachi", 120, 8)]
	[InlineData("Clicksasukerinnegan", 400, 9)]
	[InlineData("Clickminato", 233, 10)]
	[InlineData("Clickhinata", 55, 11)]
	[InlineData("Clickhasirama", 500, 12)]
	[InlineData("Clicknarutohokage", 100, 13)]
	[InlineData("Clickmadara", 150, 14)]
	[InlineData("Clickshishu", 300, 15)]
	[InlineData("Clicksai", 1000, 16)]
	[InlineData("Clickmitsuki", 350, 18)]
	[InlineData("Clickchocho", 237, 19)]
	[InlineData("Clickstl", 510, 20)]
	[InlineData("Clickyakura", 8, 21)]
	[InlineData("Clickinojin", 1500, 22)]
	[InlineData("Clickkisame", 450, 23)]
	[InlineData("Clickyamato", 900, 24)]
	[InlineData("Clickkabuto", 450, 25)]
	[InlineData("Clickorochimaru", 950, 26)]
	[InlineData("Clickkaguya", 2600, 27)]
	[InlineData("Clickakatsuhi", 400, 28)]
	[InlineData("Clicktenten", 800, 30)]
	[InlineData("Clickdeidera", 340, 31)]
	[InlineData("Clickiwebe", 300, 33)]
	public void ShopSellsAFighterForItsPriceAndRefusesAShortBalance(string button, int price, int scene)
	{
		// One coin short is refused: the reply starts with "t=", the scene does not end, and the
		// balance is untouched. For Clickmifune, at price 5, a balance of 4 stays 4.
		PlayerPrefs.SetInt("banks", price - 1);
		var host = new Host("menu");
		Assert.StartsWith("t=", host.Line(button));
		Assert.False(host.ended);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("banks"));

		// A balance of exactly the price buys the fighter and leaves 0 coins, so the check accepts
		// any balance of at least the price.
		PlayerPrefs.SetInt("banks", price);
		Assert.Equal("loads scene " + scene, new Host("menu").Line(button));
		Assert.Equal(0, PlayerPrefs.GetInt("banks"));
	}

	[Theory]
	[InlineData("Clickboruto", 6)]
	[InlineData("Clickfirstroom", 4)]
	[InlineData("Clicksecondroom", 17)]
	[InlineData("Clickthirdroom", 32)]
	public void FreeFighterAndPagesLoadWithoutCoins(string button, int scene)
	{
		// These buttons need no coins: with an empty prefs file, GetInt returns 0 before the click
		// and still returns 0 after it.
		Assert.Equal("loads scene " + scene, new Host("menu").Line(button));
		Assert.Equal(0, PlayerPrefs.GetInt("banks"));
	}

	[Fact]
	public void BalanceShowsTheSavedCoins()
	{
		// The saved balance is set before the menu Host is created, so the Text shows 37 as soon
		// as the scene loads.
		PlayerPrefs.SetInt("banks", 37);
		new Host("menu");
		Assert.Equal("37", Find<Text>().text);
	}
}
