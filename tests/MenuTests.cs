/*
 * Drives the Menu scene through the host's text commands after Play.Open has cleared saved
 * preferences and the error count, then checks the saved game behind Continue, the theme chosen in
 * Settings and quitting on Escape.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ContinueShowsOnlyWithASavedGameAndRestoresIt()
	{
		Play.Open("Menu");
		// With preferences just cleared there is no saved game, so Continue must be missing.
		Assert.Null(GameObject.Find("Continue"));
		Host.Command("click New game");
		TheCard1000 played = Play.Playable();
		Host.Command("drag " + played.name);
		// Hand, turn and card names are captured after one move so the game restored by Continue
		// can be checked against them.
		int myCurr = Hand.single.curr;
		Game1000.PlayerWalk whoAttack = Game1000.single.whoAttack;
		string[] myCards = Hand.single.Cards.ConvertAll(c => c.name).ToArray();

		Assert.Contains("Continue", Host.Command("scene Menu"));
		Host.Command("click Continue");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(myCards, Hand.single.Cards.ConvertAll(c => c.name).ToArray());
		Assert.Equal(11, CompHand.single.Cards.Count);
		Assert.Equal(myCurr, Hand.single.curr);
		Assert.Equal(whoAttack, Game1000.single.whoAttack);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ThemeChoiceIsSavedAppliedAndSwitchesTheMusic()
	{
		Play.Open("Menu");
		AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
		Assert.Equal("music-original", music.clip.name);
		Host.Command("scene Settings");
		Host.Command("click Christmas");
		Assert.Equal(ButtonSetTheme.ThemeType.Christmas, ButtonSetTheme.GetTheme());
		Assert.Equal("music-christmas", music.clip.name);
		Assert.True(music.loop);
		Assert.NotNull(GameObject.Find("settings-christmas"));
		Assert.Null(GameObject.Find("settings-original"));

		Host.Command("scene Menu");
		Host.Command("click New game");
		// The chosen theme also reaches a new game's card backs.
		Assert.Equal("back-christmas", CompHand.single.Cards[0].GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void EscapeInTheMenuQuits()
	{
		Play.Open("Menu");
		Host.Command("key Escape");
		Assert.True(Engine.quitRequested);
	}
}
