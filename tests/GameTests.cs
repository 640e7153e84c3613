using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// The player is the first walker and the computer the second.
	/// </summary>
	static readonly Game1000.PlayerWalk player = Game1000.PlayerWalk.first;
	static readonly Game1000.PlayerWalk computer = Game1000.PlayerWalk.second;

	[Fact]
	public void DealGivesEachHandFourCardsFourClosedAndFourOpenOnThem()
	{
		Play.NewGame();
		foreach (Hand hand in new Hand[]{Hand.single, CompHand.single})
		{
			Assert.Equal(12, hand.Cards.Count);
			Assert.Equal(8, hand.CardsUnlock.Count);
			// Cards 4 to 7 lie closed in the cells, and card i + 4 lies open on card i in cell i.
			for (int i = 4; i < 8; i++)
			{
				Assert.False(hand.Cards[i].unlockCard);
				Assert.False(hand.Cards[i].isOpen);
				Assert.Same(hand.Cards[i], hand.Cards[i + 4].connectCard);
				Assert.Same(hand.cells[i], hand.Cards[i + 4].transform.parent);
			}
			// Only the player's hand cards are open. The computer's stay hidden, so their names
			// never reach the screen.
			Assert.Equal(hand == Hand.single, hand.Cards[0].isOpen);
			Assert.True(hand.Cards[8].isOpen);
		}
		// 24 distinct names mean the two hands share no card.
		Assert.Equal(24, Hand.single.Cards.Concat(CompHand.single.Cards).Select(c => c.name).Distinct().Count());
		Assert.Equal(120, Hand.single.rate);
		Assert.Equal(0, CompHand.single.rate);
		Assert.True(CardDrag.touchOn);
		Assert.Equal(Words.Score + " 0  " + Words.Rate + " 120", Play.Text("My score"));
		Assert.DoesNotContain(CompHand.single.Cards[0].name, Host.Look());
	}

	[Fact]
	public void PlayerLeadsByDragAndTheComputerAnswers()
	{
		Play.NewGame();
		TheCard1000 played = Hand.single.Cards[8];
		TheCard1000 beneath = played.connectCard;
		Host.Command("drag " + played.name);
		Assert.False(played.gameObject.activeSelf);
		// Either the computer answered and the trick is still on the table, or the trick was taken
		// and the table is empty.
		Assert.True(Table.single.EmptyTable() || CompHand.single.Cards.Contains(Table.single.lowerCard));
		Assert.Equal(11, Hand.single.Cards.Count);
		Assert.True(beneath.unlockCard);
		Assert.True(beneath.isOpen);
		Hand winner = Hand.single.Discard.Contains(played) ? Hand.single : CompHand.single;
		Assert.Equal(2, winner.Discard.Count);
		// curr is the sum of the values of the cards taken.
		Assert.Equal(winner.Discard[0].value + winner.Discard[1].value, winner.curr);
		Assert.Equal(winner == Hand.single ? player : computer, Game1000.single.whoAttack);
		Assert.True(SaveGame1000.HasSaves());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TrickGoesByCoverAndTrump()
	{
		Play.Position(new string[]{"ch10", "b0", "k11"}, new string[]{"ch11", "p2", "k0"}, player);
		Host.Command("drag card-ch-10");
		// The computer took both cards, so 21 is the value of card-ch-10 plus card-ch-11.
		Assert.Equal(21, CompHand.single.curr);
		Assert.True(Play.Card("card-b-0").Cover(Play.Card("card-p-2")));
		// Setting a trump changes which cards cover: b0 no longer covers p2.
		TheCard1000.SetTrump(TheCard.Spades);
		Assert.False(Play.Card("card-b-0").Cover(Play.Card("card-p-2")));
		Assert.True(Play.Card("card-p-2").Cover(Play.Card("card-k-11")));
		Assert.False(Play.Card("card-k-0").Cover(Play.Card("card-k-11")));
	}

	[Fact]
	public void CardsThatMayNotAnswerAreGrayAndRefused()
	{
		Play.Position(new string[]{"p0", "k11", "ch3"}, new string[]{"p10", "b0", "b2"}, computer);
		Assert.Same(Play.Card("card-p-10"), Table.single.lowerCard);
		Assert.False(Play.Card("card-p-0").gray);
		Assert.True(Play.Card("card-k-11").gray);
		Assert.True(Play.Card("card-ch-3").gray);
		Host.Command("drag card-k-11");
		Assert.Contains(Play.Card("card-k-11"), Hand.single.Cards);
		Assert.True(Table.single.OneCard());

		TheCard1000.SetTrump(TheCard.Hearts);
		Hand.single.ShowPotentialCardsFor(Play.Card("card-b-0"));
		Assert.True(Play.Card("card-k-11").gray);
		Assert.False(Play.Card("card-ch-3").gray);
		TheCard1000.SetTrump(null);
		Hand.single.ShowPotentialCardsFor(Play.Card("card-b-0"));
		Assert.False(Play.Card("card-k-11").gray);
	}

	[Fact]
	public void MarriageAfterATrickSetsTrumpAddsBonusAndLeadsTheQueen()
	{
		Play.Position(new string[]{"p11", "ch3", "ch4"}, new string[]{"p0", "k0", "k2"}, player);
		Assert.False(GameObject.Find("Hearts marriage").GetComponent<UIButton>().isEnabled);
		Host.Command("drag card-p-11");
		Assert.Equal(11, Hand.single.curr);
		Assert.True(GameObject.Find("Hearts marriage").GetComponent<UIButton>().isEnabled);
		Assert.False(GameObject.Find("Spades marriage").GetComponent<UIButton>().isEnabled);

		Host.Command("click Hearts marriage");
		Assert.Equal(TheCard.Hearts, TheCard1000.Trump);
		// 11 is the first trick, 100 the marriage bonus and 3 the trick of the led card-ch-3 and
		// card-k-0.
		Assert.Equal(11 + 100 + 3, Hand.single.curr);
		Assert.Equal(new string[]{"card-p-11", "card-p-0", "card-ch-3", "card-k-0"}, Hand.single.Discard.Select(c => c.name));
	}

	[Theory]
	[InlineData(115, 17, 120, 15)]
	[InlineData(0, 18, -120, 20)]
	public void RoundEndScoresTheStakeAndRoundsTheOther(int myCurr, int compCurr, int myGain, int compGain)
	{
		Play.Position(new string[]{"ch11"}, new string[]{"ch0"}, player);
		Hand.single.curr = myCurr;
		CompHand.single.curr = compCurr;
		string screen = Host.Command("drag card-ch-11");
		Assert.Contains(Words.You_have_gained_1 + myGain + Words.You_have_gained_2, screen);
		Assert.Equal(myGain, PlayerPrefs.GetInt(SaveGame1000.myScoreRateCurr_prefKey + SaveGame1000.score));
		Assert.Equal(compGain, PlayerPrefs.GetInt(SaveGame1000.compScoreRateCurr_prefKey + SaveGame1000.score));
		// The next round deals, and the computer now walks first and holds the 120 stake.
		Host.Run(1);
		Assert.Equal(myGain, Hand.single.score);
		Assert.Equal(compGain, CompHand.single.score);
		Assert.Equal(computer, Game1000.single.whoWalk);
		Assert.Equal(120, CompHand.single.rate);
		Assert.Equal(12, Hand.single.Cards.Count);
	}

	[Theory]
	[InlineData("ch11", "ch0", 990, 0, "Вы выиграли!")]
	[InlineData("ch0", "ch11", 0, 990, "Игра окончена!")]
	public void GameEndsAt1000AndGoesBackToTheMenu(string mine, string comp, int myScore, int compScore, string message)
	{
		Play.Position(new string[]{mine}, new string[]{comp}, player);
		// The localization is set so the end message matches the expected texts.
		Words.SetLocalization("RU");
		// 990 plus this round's 120 reaches 1000.
		Hand.single.score = myScore;
		CompHand.single.score = compScore;
		Hand.single.curr = 120;
		Host.Command("drag " + Hand.single.Cards[0].name);
		Assert.True(Game1000.single.gameover);
		Assert.Equal(message, Play.Text("YouWin"));
		Host.Command("key Escape");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(SaveGame1000.HasScores());
	}

	[Fact]
	public void EscapePausesAndResumes()
	{
		Play.NewGame();
		Host.Command("key Escape");
		Assert.True(MenuPause.isPause);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("isPause", Host.Look());
		Host.Command("key Escape");
		Assert.Equal(1, Time.timeScale);
		// The game scene, index 2, stays loaded while pausing and resuming.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ReplayClearsTheSaveAndDealsAgain()
	{
		Play.NewGame();
		Host.Command("drag " + Play.Playable().name);
		Assert.True(SaveGame1000.HasSaves());
		Host.Command("click Replay");
		Assert.False(SaveGame1000.HasScores());
		Assert.Equal(12, Hand.single.Cards.Count);
		Assert.Equal(0, Hand.single.curr);
	}

	[Fact]
	public void ContinueGivesTheComputerItsMoveAndNotItsCards()
	{
		Play.Position(new string[]{"ch0", "b2"}, new string[]{"ch11", "b3"}, player);
		Host.Command("drag card-ch-0");
		Assert.Equal(computer, Game1000.single.whoAttack);
		Host.Command("scene Menu");
		Host.Command("click Continue");
		Assert.Equal(computer, Game1000.single.whoAttack);
		Assert.Same(Play.Card("card-b-3"), Table.single.lowerCard);
		// The restored lead is the computer's card, so dragging it leaves it as the only card on
		// the table.
		Assert.False(Play.Card("card-b-3").GetComponent<CardDrag>().flag_inPlayerHand);
		Host.Command("drag card-b-3");
		Assert.True(Table.single.OneCard());
	}

	[Fact]
	public void ContinueAfterATakenTrickOffersTheMarriage()
	{
		Play.Position(new string[]{"p11", "ch3", "ch4"}, new string[]{"p0", "k0", "k2"}, player);
		Host.Command("drag card-p-11");
		Host.Command("scene Menu");
		Host.Command("click Continue");
		Assert.Equal(new string[]{"card-p-11", "card-p-0"}, Hand.single.Discard.Select(c => c.name));
		Assert.True(GameObject.Find("Hearts marriage").GetComponent<UIButton>().isEnabled);
	}
}
