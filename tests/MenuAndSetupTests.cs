/*
 * Checks the menu and setup scenes through the shared Session helpers. Level 0 is the menu, whose
 * buttons load levels 1 and 2, and level 2 is the game, where two lists pick the player and human
 * counts before Start hands over to the shot controls. Each test begins with a fresh Level or Game
 * call.
 */
using UnityEngine;
using Xunit;
using static GameTests.Session;

namespace GameTests
{
	public class MenuAndSetupTests
	{
		[Fact]
		public void AdsStartWhenTheMenuLoads()
		{
			// Level(0) runs inside Output, so whatever is printed while the menu starts can be
			// searched.
			string output = Output(() => Level(0));
			Assert.Contains("ads started for YOUR_AD_APP_ID", output);
			Assert.Contains("ad banner at middle bottom", output);
		}

		[Fact]
		public void MenuButtonsLoadTheirLevels()
		{
			Level(0);
			Run("click Instructions");
			Assert.Equal(1, Application.loadedLevel);
			Run("click Menu");
			Assert.Equal(0, Application.loadedLevel);
			Run("click Play");
			Assert.Equal(2, Application.loadedLevel);
			Assert.NotNull(Obj("Dice"));
		}

		[Fact]
		public void RateOpensTheStorePage()
		{
			Level(0);
			Assert.Contains("open URL: https://store.example/app/board-game", Output(() => Run("click Rate")));
		}

		[Fact]
		public void SetupAppliesTheListsAndSwapsTheMenuForTheShotControls()
		{
			Level(2);
			// A touch before Start is ignored: EasyTouch stays disabled and startTouch keeps its
			// default zero vector.
			Run("frames 1", "touch 240 200", "up");
			Assert.False(Get<EasyTouch>("EasyTouch").enabled);
			Assert.Equal(new Vector2().ToString(), Dice.startTouch.ToString());
			// Max 4 with Human 3 makes seats 2 and 3 human and leaves seat 4 to the AI, as the
			// next asserts show.
			Run("label Max_List 4", "label Human_List 3", "click Start");
			EasyTouchDice dice = Dice;
			Assert.Equal(4, dice.maxplayers);
			Assert.True(dice.player2ishuman && dice.player3ishuman && !dice.player4ishuman);
			Assert.True(Get<EasyTouch>("EasyTouch").enabled);
			Assert.False(Obj("Background").active || Obj("Human_List").active || Obj("Max_List").active || Obj("Start").active);
			Assert.True(Obj("Slider").active && Obj("Shoot").active);
		}

		[Theory]
		[InlineData("2", "4", "2")]
		[InlineData("2", "1", "1")]
		[InlineData("4", "4", "4")]
		public void HumanCountIsPulledBackForTwoPlayers(string players, string humans, string expected)
		{
			Level(2);
			// One frame lets the game correct the human list. With two players a count of 4 drops
			// to 2, while a count of 1, or any count in a four-player game, stays as chosen.
			Run("label Max_List " + players, "label Human_List " + humans, "frames 1");
			Assert.Equal(expected, Get<UILabel>("Human_List").text);
		}

		[Fact]
		public void ScoreLabelsStartAtZero()
		{
			Level(2);
			Run("frames 1");
			for (int i = 1; i <= 4; i++) Assert.Equal("0", Get<UILabel>("Player" + i).text);
		}

		[Fact]
		public void CurrentPlayersLabelIsOrangeAndTheOthersBlack()
		{
			EasyTouchDice dice = Game();
			dice.turn = 3;
			Run("frames 1");
			Assert.Equal(new Color(1, 0.6f, 0, 1).ToString(), Get<UILabel>("Player3").effectColor.ToString());
			Assert.Equal(Color.black.ToString(), Get<UILabel>("Player1").effectColor.ToString());
		}

		[Theory]
		[InlineData(2, false)]
		[InlineData(4, true)]
		public void LowerScoreLabelsShowOnlyInAFourPlayerGame(int players, bool shown)
		{
			Game(players);
			Run("frames 1");
			Assert.Equal(shown, Obj("Player3").active);
			Assert.Equal(shown, Obj("Player4").active);
		}
	}
}
