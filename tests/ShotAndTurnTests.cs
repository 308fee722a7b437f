/*
 * Follows a shot from aim to next turn. Touch, swipe, slider and the Shoot button set the dice's
 * force and velocity, and the seat's angle decides whether a shot fires at all. Once the board
 * rests, the turn passes, pocketed pieces return and the winner is named when no piece is left.
 * Tests set fields on EasyTouchDice and Points directly, then step frames with Run.
 */
using System;
using UnityEngine;
using Xunit;
using static GameTests.Session;

namespace GameTests
{
	public class ShotAndTurnTests
	{
		static Rigidbody Body { get { return Obj("Dice").rigidbody; } }

		[Fact]
		public void TouchShotTakesPowerFromMarkerDistanceOverHeldTime()
		{
			EasyTouchDice dice = Game();
			Run("touch 240 200", "frames 29", "up");
			GameObject[] marks = GameObject.FindGameObjectsWithTag("Goto");
			Vector3 mark = marks[marks.Length - 1].transform.position, at = Obj("Dice").transform.position;
			// Power is the marker distance over the hold time, times two; holding for 29 frames
			// keeps it under the 200 cap.
			float power = Vector3.Distance(mark, at) / dice.timer * 2;
			Assert.True(dice.launched && power < 200);
			Assert.Equal(power, dice.force, 3);
			Near((mark - at).normalized * power, Body.velocity);
			Assert.False(Obj("RightArrow").guiTexture.enabled || Obj("LeftArrow").guiTexture.enabled);
		}

		[Fact]
		public void TouchPowerIsCappedAt200()
		{
			EasyTouchDice dice = Game();
			// With no frames held, the same formula overshoots, so the 200 cap shows in both the
			// force and the speed.
			Run("touch 240 200", "up");
			Assert.Equal(200, dice.force);
			Assert.Equal(200, Body.velocity.magnitude, 3);
		}

		// A touch that put no marker on the board, in this turn or since the markers were cleared.
		[Fact]
		public void ReleaseWithoutAMarkerShootsNothing()
		{
			EasyTouchDice dice = Game(4, 4);
			// A release near the bottom edge puts no marker down. It must not throw or shoot, and
			// lastturn stays 1.
			Assert.DoesNotContain("Exception", Output(() => Run("touch 240 318", "up")));
			Assert.True(!dice.launched && dice.lastturn == 1);
			Run("touch 240 200", "frames 29", "up");
			// Waits up to 300 frames for the turn to pass, which also clears the markers before
			// the second markerless release.
			for (int i = 0; i < 300 && dice.turn == 1; i++) Run("frames 1");
			Run("touch 240 318", "up");
			Assert.True(dice.turn == 2 && !dice.launched);
		}

		[Fact]
		public void CancelledTouchShootsWithSwipeLengthCappedAt200()
		{
			EasyTouchDice dice = Game();
			Run("touch 240 200", "move 240 210", "frames 29", "cancel");
			Assert.True(dice.launched);
			// A cancel uses the swipe length instead: 10 pixels from 240,200 to 240,210 gives 10 /
			// timer * 2. The 60-pixel swipe below, with no frames held, reaches the cap.
			Assert.Equal(10 / dice.timer * 2, dice.force, 2);
			dice = Game();
			Run("touch 240 200", "move 240 260", "cancel");
			Assert.Equal(200, dice.force);
			Assert.Equal(200, Body.velocity.magnitude, 3);
		}

		[Fact]
		public void SliderAndShootButtonShootAlongTheAim()
		{
			EasyTouchDice dice = Game();
			Body.drag = 0; // the click's frame takes a physics step
			Run("slider Slider 0.5", "click Shoot");
			Assert.True(dice.launched);
			// A slider of 0.5 gives a speed of 75 straight along +z, seat 1's aim at yaw 0.
			Near(new Vector3(0, 0, 75), Body.velocity);
		}

		[Fact]
		public void WeakShotIsNotLaunchedAndGetsASecondChance()
		{
			EasyTouchDice dice = Game();
			Run("slider Slider 0.04", "click Shoot");
			// A slider of 0.04 does not launch, and the turn stays open, so a second Shoot at 0.5
			// goes off.
			Assert.False(dice.launched);
			Run("slider Slider 0.5", "click Shoot");
			Assert.True(dice.launched);
		}

		// The aim must lie within 100 degrees of the seat's axis: +z, -x (seat 2 of four), -z, +x.
		[Theory]
		[InlineData(4, 1, 0, true)]
		[InlineData(4, 1, 105, false)]
		[InlineData(4, 2, -90 + 95, true)]
		[InlineData(4, 2, -90 - 105, false)]
		[InlineData(2, 2, 180 + 95, true)]
		[InlineData(2, 2, 180 - 105, false)]
		[InlineData(4, 3, 180 - 95, true)]
		[InlineData(4, 3, 180 + 105, false)]
		[InlineData(4, 4, 90 - 95, true)]
		[InlineData(4, 4, 90 + 105, false)]
		public void ShotOnlyWithinTheSeatsAngle(int players, int turn, float yaw, bool launched)
		{
			EasyTouchDice dice = Game(players, 4);
			dice.turn = turn;
			Obj("Dice").transform.rotation = Quaternion.Euler(0, yaw, 0);
			Body.drag = 0;
			// Example: seat 2 of four points along -x, at yaw -90. Yaw 5 is 95 degrees away and
			// fires at 75, while -195 is 105 degrees away and leaves the dice at rest.
			Run("frames 1", "slider Slider 0.5", "click Shoot");
			Assert.Equal(launched, dice.launched);
			Assert.Equal(launched ? 75 : 0, Body.velocity.magnitude, 3);
		}

		[Fact]
		public void AimLineIsShownOnHumanTurnsAndHiddenOnAITurns()
		{
			EasyTouchDice dice = Game(2, 1);
			Run("frames 1");
			// On human seat 1 the line is 5 wide, running from 5000 units ahead of Directing back
			// to the dice. After the launch the turn goes to AI seat 2 and the width drops to 0.
			Assert.Equal(5, dice.myLine.drawnWidth);
			Near(Obj("Dice").transform.position, dice.myLine.drawnPoints[1]);
			Near(Obj("Directing").transform.forward * 5000, dice.myLine.drawnPoints[0]);
			dice.launched = true;
			Run("frames 1");
			Assert.Equal(2, dice.turn);
			Assert.Equal(0, dice.myLine.drawnWidth);
		}

		[Fact]
		public void TurnPassesWhenTheBoardIsAtRest()
		{
			EasyTouchDice dice = Game(2, 1);
			Run("touch Beige", "frames 29", "up");
			Assert.True(dice.launched && Obj("Beige").GetComponent<collision_script>().drawit);
			// After 30 more frames the turn has not passed yet, so the loop below waits up to 300
			// frames for it.
			Run("frames 30");
			Assert.Equal(1, dice.turn);
			for (int i = 0; i < 300 && dice.turn == 1; i++) Run("frames 1");
			Assert.Equal(2, dice.turn);
			Assert.Empty(GameObject.FindGameObjectsWithTag("Goto"));
			Assert.False(Obj("Beige").GetComponent<collision_script>().drawit);
			// After the pass, the dice sits on pos3, seat 2's spot in a two-player game. Seat 2 is
			// AI here, so the shot controls stay hidden.
			Assert.Equal(Obj("pos3").transform.position, Obj("Dice").transform.position);
			Assert.False(dice.playerIsPlaying || Obj("Slider").active || Obj("Shoot").active || Obj("RightArrow").guiTexture.enabled);
		}

		[Theory]
		[InlineData(4, 1, 0, false, 2)]
		[InlineData(4, 4, 0, false, 1)]
		[InlineData(2, 2, 0, false, 1)]
		[InlineData(4, 0, 3, true, 4)]
		public void NextSeatFollowsThePlayerCountAndAFoulRestoresTheSeat(int players, int turn, int last, bool foul, int next)
		{
			EasyTouchDice dice = Game(players, 4);
			Points points = Get<Points>("Pocket");
			dice.turn = turn;
			dice.lastturn = last;
			points.foul = foul;
			dice.launched = true;
			Run("frames 1");
			// Seat 4 of four and seat 2 of two both wrap to 1. A foul with lastturn 3 gives turn 4
			// rather than following turn 0. Foul and launched are reset in every case.
			Assert.Equal(next, dice.turn);
			Assert.False(points.foul || dice.launched);
		}

		[Theory]
		[InlineData(1, true)]
		[InlineData(2, false)]
		public void RedComesBackUnlessItIsStillItsTurnAndBlackAlwaysComesBack(int redTurn, bool redBack)
		{
			EasyTouchDice dice = Game();
			Points points = Get<Points>("Pocket");
			UnityEngine.Object.Destroy(Obj("thered"));
			points.Redin = points.blackinst = true;
			points.redTurn = redTurn;
			dice.launched = true;
			Run("frames 1");
			// With redTurn 1 the red is put back and Redin is cleared. With redTurn 2 the red
			// stays gone and Redin stays set.
			Assert.Equal(redBack, Obj("thered") != null);
			Assert.Equal(!redBack, points.Redin);
			// FindLast takes the last object named Black in PlayerLoop.objects, where Obj would
			// return the first.
			GameObject black = Array.FindLast(PlayerLoop.objects, go => go.name == "Black");
			Assert.Equal(20, black.transform.position.y);
			Assert.Equal(RigidbodyConstraints.None, black.rigidbody.constraints);
		}

		[Fact]
		public void AISeatAimsAtThePieceNearestItsHoleAfterASecondAndAHalf()
		{
			EasyTouchDice dice = Game(2, 1);
			Obj("Beige").transform.position = new Vector3(16, 0.6363317f, -16);
			dice.launched = true;
			// After 89 frames of the AI turn the dice has not moved. Two frames later it has shot
			// at hole 4, toward +x and -z, where Beige was placed.
			Run("frames 89");
			Assert.Equal(2, dice.turn);
			Assert.Equal(Vector3.zero, Body.velocity);
			Run("frames 2");
			Assert.True(dice.launched);
			Assert.Equal(4, dice.theHole);
			Assert.True(Body.velocity.x > 0 && Body.velocity.z < 0);
		}

		[Fact]
		public void AISeatTurnsThePiecesToItsYaw()
		{
			EasyTouchDice dice = Game(4, 1);
			dice.launched = true;
			Run("frames 1");
			Assert.Equal(2, dice.turn);
			foreach (GameObject piece in GameObject.FindGameObjectsWithTag("Pieces"))
				Near(Obj("pos2").transform.forward, piece.transform.forward);
		}

		[Fact]
		public void GameEndsWithTheWinnersLabelWhenNoPieceIsLeft()
		{
			Game();
			Run("slider Slider 0.5", "click Shoot");
			// Four beige pieces, the red and four black are pocketed one by one, so after 300
			// frames no piece is left.
			foreach (string piece in "Beige Beige Beige Beige thered Black Black Black Black".Split(' '))
				Run("send Pocket OnTriggerEnter " + piece);
			Run("frames 300");
			Assert.True(Obj("Winning").active);
			Assert.Equal("P1 WINS!!!", Get<UILabel>("Winning").text);
		}

		[Theory]
		[InlineData(10, 0, 0, 0, "P1 WINS!!!")]
		[InlineData(5, 5, 0, 0, "P2 WINS!!!")]
		[InlineData(0, 0, 3, 1, "P3 WINS!!!")]
		[InlineData(0, 0, 0, 0, "P4 WINS!!!")]
		public void TiesGoToTheLaterPlayer(int s1, int s2, int s3, int s4, string winner)
		{
			// Ties go to the later seat: scores of 5 and 5 give P2, all zeros give P4, and 3
			// against 1 gives P3.
			EasyTouchDice dice = Game();
			Points points = Get<Points>("Pocket");
			points.score1 = s1;
			points.score2 = s2;
			points.score3 = s3;
			points.score4 = s4;
			foreach (GameObject piece in GameObject.FindGameObjectsWithTag("Pieces")) UnityEngine.Object.Destroy(piece);
			dice.launched = true;
			Run("frames 1");
			Assert.Equal(winner, Get<UILabel>("Winning").text);
		}

		[Fact]
		public void DoubleTapPassesTheTurnOnceTheBoardIsAtRest()
		{
			EasyTouchDice dice = Game();
			dice.enabled = false; // its Update would pass the turn on its own
			dice.launched = true;
			// With launched set, a double tap in mid-screen is what passes the turn.
			Run("touch 240 150", "up", "touch 240 150", "up");
			Assert.Equal(2, dice.turn);
		}
	}
}
