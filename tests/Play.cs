using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a clean state and plays through the host as a player does.
/// </summary>
static class Play
{
	public static string Open(string scene, string lang = "en_US.UTF-8")
	{
		System.Environment.SetEnvironmentVariable("LANG", lang);
		Host.Start(false);
		PlayerPrefs.DeleteAll();
		Engine.errors = 0;
		return scene == "Start" ? Host.Look() : Host.Command("scene " + scene);
	}

	/// <summary>
	/// A new game from the Menu, whose click sound the game's buttons use.
	/// </summary>
	public static Game1000 NewGame()
	{
		Open("Menu");
		Host.Command("click New game");
		return Game1000.single;
	}

	/// <summary>
	/// Replaces the dealt hands with these cards (as "ch11", one cell each) and gives the move
	/// to that side.
	/// </summary>
	public static void Position(string[] mine, string[] comp, Game1000.PlayerWalk whoAttack)
	{
		Game1000 game = NewGame();
		Table.single.CleanTable();
		foreach (Hand hand in new Hand[]{Hand.single, CompHand.single})
		{
			foreach (TheCard1000 card in hand.Cards)
			{
				Object.Destroy(card.gameObject);
			}
			hand.Cards.Clear();
			foreach (string name in hand == Hand.single ? mine : comp)
			{
				int digits = name.IndexOfAny("0123456789".ToCharArray());
				hand.AddNext(TheCard1000.CreateCard(name.Substring(0, digits), int.Parse(name.Substring(digits)), true, name));
			}
		}
		Host.Run(3);
		game.whoAttack = whoAttack;
		(whoAttack == Game1000.PlayerWalk.first ? Hand.single : CompHand.single).GetsTheRightMove();
		Host.Run(3);
	}

	public static TheCard1000 Card(string name)
	{
		return GameObject.Find(name).GetComponent<TheCard1000>();
	}

	/// <summary>
	/// A card of the player's that may be played now.
	/// </summary>
	public static TheCard1000 Playable()
	{
		return Hand.single.CardsUnlock.First(c => c.isOpen && !c.gray && c.GetComponent<CardDrag>().flag_inPlayerHand);
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}
}
