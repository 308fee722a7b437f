/*
 * Plays the board game through the host's commands and checks the physics and rules that result.
 * Each test builds a level with Session's Game or Level and reaches objects through Obj and Get.
 * Where a test needs a particular state, it sets fields on the striker's EasyTouchDice, then
 * drives play with Run, whose commands mostly run one frame each before the asserts. Trigger and
 * collision messages are sent by name with send, so a test chooses the exact moment a body enters,
 * stays in or leaves a trigger. Vectors are compared with Near or with Vector3's tolerant
 * equality, and rotations are compared in their printed form.
 */
using System;
using UnityEngine;
using Xunit;
using static GameTests.Session;

namespace GameTests
{
	public class BoardTests
	{
		/// <summary>
		/// With zero drag the set velocity survives the frame that each Run command takes, so the
		/// only change that frame makes is one step of motion.
		/// </summary>
		static GameObject Still(string name)
		{
			GameObject go = Obj(name);
			go.rigidbody.drag = 0; // each command's frame takes a physics step
			return go;
		}

		/// <summary>
		/// Each row gives players, turn, trigger and the expected x and z offset from the start (0,
		/// 0.47, -17). With four players the shift runs along x or z depending on the seat, and
		/// ShiftRight goes opposite to ShiftLeft. With two players turn 2 shifts like turn 3 of
		/// four, so ShiftLeft on turn 2 lands at (9, 0.47, -17).
		/// </summary>
		[Theory]
		[InlineData(4, 1, "ShiftLeft", -9, 0)]
		[InlineData(4, 2, "ShiftLeft", 0, -9)]
		[InlineData(4, 3, "ShiftLeft", 9, 0)]
		[InlineData(4, 4, "ShiftLeft", 0, 9)]
		[InlineData(2, 1, "ShiftLeft", -9, 0)]
		[InlineData(2, 2, "ShiftLeft", 9, 0)]
		[InlineData(4, 1, "ShiftRight", 9, 0)]
		[InlineData(4, 2, "ShiftRight", 0, 9)]
		[InlineData(4, 3, "ShiftRight", -9, 0)]
		[InlineData(4, 4, "ShiftRight", 0, -9)]
		[InlineData(2, 1, "ShiftRight", 9, 0)]
		[InlineData(2, 2, "ShiftRight", -9, 0)]
		public void BlockedStrikerShiftsNineUnitsAlongTheSeat(int players, int turn, string trigger, float dx, float dz)
		{
			EasyTouchDice dice = Game(players, 4);
			dice.turn = turn;
			Run("send " + trigger + " OnTriggerEnter Beige");
			Near(new Vector3(dx, 0.47f, -17 + dz), Obj("Dice").transform.position);
		}

		[Fact]
		public void NoShiftAfterLaunchOnAITurnsOrForTheDice()
		{
			// Three cases must leave the striker in place: the striker itself entering the
			// trigger, a piece entering after launch, and a piece entering while playerIsPlaying
			// is false.
			EasyTouchDice dice = Game();
			dice.enabled = false; // its Update would pass the turn once launched
			Run("send ShiftLeft OnTriggerEnter Dice");
			dice.launched = true;
			Run("send ShiftLeft OnTriggerEnter Beige");
			dice.launched = false;
			dice.playerIsPlaying = false;
			Run("send ShiftRight OnTriggerEnter Beige");
			Near(new Vector3(0, 0.47f, -17), Obj("Dice").transform.position);
		}

		[Fact]
		public void PottingAPieceScoresRemovesItAndKeepsTheTurn()
		{
			EasyTouchDice dice = Game();
			// A slider value followed by Shoot launches the striker. Potting a beige afterwards
			// gives player 1 ten points and shows them on the Player1 label. It also removes that
			// piece and its line and leaves turn at 0.
			Run("slider Slider 0.5", "click Shoot");
			collision_script piece = Get<collision_script>("Beige");
			Run("send Pocket OnTriggerEnter Beige");
			Assert.Equal(10, Get<Points>("Pocket").score1);
			Assert.Equal("10", Get<UILabel>("Player1").text);
			Assert.Equal(3, Array.FindAll(GameObject.FindGameObjectsWithTag("Pieces"), go => go.name == "Beige").Length);
			Assert.Null(piece.myLine);
			Assert.Equal(0, dice.turn);
		}

		/// <summary>
		/// Each row gives the last seat, the pieces potted in order, the expected scores for seats
		/// 1 to 4, and whether the shot is a foul. The striker costs 5 and is a foul, and black
		/// gives 5. Red scores nothing by itself, but red then beige gives 60 and red then black
		/// 55, so red adds 50 once another piece follows. Redin is cleared again afterwards.
		/// </summary>
		[Theory]
		[InlineData(2, "Dice", 0, -5, 0, 0, true)]
		[InlineData(3, "Black", 0, 0, 5, 0, false)]
		[InlineData(4, "thered Beige", 0, 0, 0, 60, false)]
		[InlineData(1, "thered Black", 55, 0, 0, 0, false)]
		public void ScoringPerPieceGoesToTheLastSeat(int seat, string potted, int s1, int s2, int s3, int s4, bool foul)
		{
			EasyTouchDice dice = Game();
			Points points = Get<Points>("Pocket");
			dice.lastturn = seat;
			foreach (string name in potted.Split(' '))
			{
				Run("send Pocket OnTriggerEnter " + name);
				if (name == "thered") Assert.True(points.Redin && points.redTurn == seat && points.score1 + points.score4 == 0);
			}
			Assert.Equal(new[] { s1, s2, s3, s4 }, new[] { points.score1, points.score2, points.score3, points.score4 });
			Assert.Equal(foul, points.foul);
			Assert.Equal(foul, points.blackinst);
			Assert.False(points.Redin);
		}

		/// <summary>
		/// Entering a hole frees vertical motion, and the striker keeps its frozen yaw. Leaving
		/// restores the resting height, keeps x and z, and keeps only the yaw part of the rotation:
		/// (0.3, 0.2, 0.1, 0.9) becomes (0, 0.2, 0, 0.9).
		/// </summary>
		[Theory]
		[InlineData("Dice", RigidbodyConstraints.FreezeRotationY, 0.47f, RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationY)]
		[InlineData("Beige", RigidbodyConstraints.None, 0.6363317f, RigidbodyConstraints.FreezePositionY)]
		public void PocketFreesTheDropAndRestoresTheRestingHeight(string name, RigidbodyConstraints inside, float height, RigidbodyConstraints after)
		{
			Game();
			GameObject go = Obj(name);
			Run("send \"Hole 1\" OnTriggerEnter " + name);
			Assert.Equal(inside, go.rigidbody.constraints);
			go.transform.position = new Vector3(19, -3, 19);
			go.transform.rotation = new Quaternion(0.3f, 0.2f, 0.1f, 0.9f);
			Run("send \"Hole 1\" OnTriggerExit " + name);
			Assert.Equal(after, go.rigidbody.constraints);
			Assert.Equal(new Vector3(19, height, 19), go.transform.position);
			Assert.Equal(new Quaternion(0, 0.2f, 0, 0.9f).ToString(), go.transform.rotation.ToString());
		}

		[Fact]
		public void TouchingAPieceShowsOnlyItsLineBehindItFromItsHole()
		{
			Game();
			collision_script other = Get<collision_script>("Black");
			other.drawit = true;
			// The tap on Beige picks it by a raycast from the main camera. Black's line is
			// switched on beforehand to check that the tap switches it off.
			Run("touch Beige", "up");
			GameObject beige = Obj("Beige");
			collision_script piece = beige.GetComponent<collision_script>();
			Assert.True(piece.drawit);
			Assert.False(other.drawit);
			Assert.Equal("Hole 1", piece.hole.name);
			Vector3 hole = piece.hole.transform.position, at = beige.transform.position;
			// The aiming point lies 4.25 beyond the piece, on the line from its hole, so it is
			// 4.25 farther from the hole than the piece is.
			Assert.Equal(4.25f, Vector3.Distance(piece.direction, at), 3);
			Assert.Equal(Vector3.Distance(at, hole) + 4.25f, Vector3.Distance(piece.direction, hole), 3);
			// Only the chosen line is drawn, 5 wide, starting at the striker.
			Assert.Equal(5, piece.myLine.drawnWidth);
			Assert.Equal(0, other.myLine.drawnWidth);
			Near(Obj("Dice").transform.position, piece.myLine.drawnPoints[0]);
		}

		/// <summary>
		/// Each row gives turn, players, the piece's x and z, and the expected hole. Each seat
		/// chooses between two corner holes by the side the piece is on: on turn 1, x 3 gives Hole
		/// 1 at (20, 20) and x -3 gives Hole 2 at (-20, 20). With two players, turn 2 chooses as
		/// turn 3 of four does.
		/// </summary>
		[Theory]
		[InlineData(1, 4, 3, 1, 1)]
		[InlineData(1, 4, -3, 1, 2)]
		[InlineData(2, 4, 1, 3, 2)]
		[InlineData(2, 4, 1, -3, 3)]
		[InlineData(2, 2, -3, 1, 3)]
		[InlineData(2, 2, 3, 1, 4)]
		[InlineData(3, 4, -3, 1, 3)]
		[InlineData(3, 4, 3, 1, 4)]
		[InlineData(4, 4, 1, -3, 4)]
		[InlineData(4, 4, 1, 3, 1)]
		public void GuideLineTakesTheNearerOfTheSeatsTwoHoles(int turn, int players, float x, float z, int hole)
		{
			EasyTouchDice dice = Game(players, 4);
			dice.turn = turn;
			GameObject beige = Obj("Beige");
			beige.transform.position = new Vector3(x, 0.6363317f, z);
			beige.GetComponent<collision_script>().drawit = true;
			// One frame lets the piece's script pick its hole.
			Run("frames 1");
			Assert.Equal(hole, beige.GetComponent<collision_script>().theHole);
			Assert.Equal("Hole " + hole, beige.GetComponent<collision_script>().hole.name);
		}

		/// <summary>
		/// The velocity component into the side is reversed and halved, and the other component is
		/// kept. For example, (10, 4) hitting Side1 at +x becomes (-5, 4), and (10, 4) hitting
		/// Side2 at +z becomes (10, -2).
		/// </summary>
		[Theory]
		[InlineData("Dice", "Side1", 10, 4, -5, 4)]
		[InlineData("Dice", "Side2", 10, 4, 10, -2)]
		[InlineData("Beige", "Side3", -10, 4, 5, 4)]
		[InlineData("Beige", "Side4", 10, -4, 10, 2)]
		public void SidesReturnHalfTheSpeed(string name, string side, float vx, float vz, float ex, float ez)
		{
			Game();
			Rigidbody body = Still(name).rigidbody;
			body.velocity = new Vector3(vx, 0, vz);
			Run("send " + name + " OnTriggerEnter " + side);
			Assert.Equal(new Vector3(ex, 0, ez), body.velocity);
		}

		// Inside a side the dice is pushed 0.1 off it; a piece moving in is turned back at half speed.
		[Theory]
		[InlineData("Dice", "Side1", 0, 0, -0.1f, 0, 0, 0)]
		[InlineData("Dice", "Side4", 0, 0, 0, 0.1f, 0, 0)]
		[InlineData("Beige", "Side1", 4, 0, -0.01f, 0, -2, 0)]
		[InlineData("Beige", "Side1", -4, 0, 0, 0, -4, 0)]
		[InlineData("Beige", "Side2", 0, 4, 0, -0.01f, 0, -2)]
		[InlineData("Beige", "Side3", -4, 0, 0.01f, 0, 2, 0)]
		[InlineData("Beige", "Side4", 0, -4, 0, 0.01f, 0, 2)]
		public void InsideASideTheBodyIsPushedOut(string name, string side, float vx, float vz, float dx, float dz, float ex, float ez)
		{
			Game();
			GameObject go = Still(name);
			Vector3 start = go.transform.position, velocity = new Vector3(ex, 0, ez);
			go.rigidbody.velocity = new Vector3(vx, 0, vz);
			Run("send " + name + " OnTriggerStay " + side);
			Assert.Equal(velocity, go.rigidbody.velocity);
			// The expected position is the start, plus the push off the side, plus one frame of
			// motion at the final velocity, the test taking a frame as 1/60 second.
			Near(start + new Vector3(dx, 0, dz) + velocity / 60, go.transform.position, 4);
		}

		[Fact]
		public void LongContactsPushTheOtherBodyFree()
		{
			EasyTouchDice dice = Game();
			Rigidbody piece = Still("Beige").rigidbody;
			Still("Dice").rigidbody.velocity = new Vector3(0, 0, 10);
			// One enter and 59 stays leave the piece still; three more stays push it along +z, the
			// way the striker was moving.
			Run("send Dice OnCollisionEnter Beige");
			for (int i = 0; i < 59; i++) Run("send Dice OnCollisionStay Beige");
			Assert.Equal(Vector3.zero, piece.velocity);
			for (int i = 0; i < 3; i++) Run("send Dice OnCollisionStay Beige");
			Assert.True(piece.velocity.z > 0);
			// Once the striker is launched, Beige staying on it also waits: 59 stays leave x
			// unchanged, and the next two print the marker and move the piece more than 0.39 along
			// +x.
			dice.launched = true;
			float x = piece.transform.position.x;
			for (int i = 0; i < 59; i++) Run("send Beige OnCollisionStay Dice");
			Assert.Equal(x, piece.transform.position.x);
			Assert.Contains("staaa", Output(() => Run("send Beige OnCollisionStay Dice", "send Beige OnCollisionStay Dice")));
			Assert.True(piece.transform.position.x > x + 0.39f);
		}

		/// <summary>
		/// Each row gives the body, the x and z where it is placed at height 0.5, and whether one
		/// frame drops it back. A dropped body lands at (0.5493117, 20, 0.2241106) with every
		/// constraint cleared. The limits differ by body and side: the striker drops at x 58 but
		/// stays at z -56.
		/// </summary>
		[Theory]
		[InlineData("Dice", 58, 0, true)]
		[InlineData("Dice", 0, -56, false)]
		[InlineData("Beige", 46, 1, true)]
		[InlineData("Beige", 1, 41, true)]
		[InlineData("Beige", 1, -49, false)]
		public void OffTheBoardDropsBackAtTheCentre(string name, float x, float z, bool dropped)
		{
			Game();
			GameObject go = Obj(name);
			go.transform.position = new Vector3(x, 0.5f, z);
			Run("frames 1");
			Assert.Equal(dropped, go.transform.position == new Vector3(0.5493117f, 20, 0.2241106f));
			Assert.Equal(dropped, go.rigidbody.constraints == RigidbodyConstraints.None);
		}

		[Fact]
		public void TargetsFollowTheDice()
		{
			Game();
			Transform dice = Obj("Dice").transform;
			dice.position = new Vector3(5, 0.47f, -16);
			dice.rotation = Quaternion.Euler(0, 30, 0);
			// After one frame, each target has the striker's position and rotation.
			Run("frames 1");
			foreach (string name in new[] { "NormalTarget", "HeightTarget", "Directing" })
			{
				Assert.Equal(dice.position, Obj(name).transform.position);
				Assert.Equal(dice.rotation.ToString(), Obj(name).transform.rotation.ToString());
			}
		}

		[Fact]
		public void StrikerFollowsTheWaypointsThenHandsTheTurnOver()
		{
			Level(3);
			waypointz path = Get<waypointz>("Dice");
			// Runs up to 2000 frames, stopping once the path script turns itself off.
			for (int i = 0; i < 2000 && path.enabled; i++) Run("frames 1");
			// currentWP ends at 3, one past the last of the three waypoints, and the turn passes
			// to seat 2.
			Assert.Equal(3, path.currentWP);
			Assert.False(path.enabled);
			Assert.Equal(2, Dice.turn);
		}

		[Fact]
		public void KeyGPrintsTheAnglesAndPlacesThePointOfHit()
		{
			Game();
			Vector3 at = Obj("Beige").transform.position, hole = Obj("Hole 1").transform.position;
			// Key g prints the angle between the piece-to-hole direction and -x, and it spawns a
			// copy of the PointOfHit prefab.
			string output = Output(() => Run("key g"));
			Assert.Contains("The Angle : " + Vector3.Angle(hole - at, Vector3.left) + ",\tDice:", output);
			Assert.NotNull(Obj("PointOfHit(Clone)"));
			// SetVectorFromAngle(0, 90, 0) gives a vector along +x whose length is the distance
			// from the piece to the hole.
			Near(new Vector3(Vector3.Distance(at, hole), 0, 0), Get<ShotTrajectory>("Beige").SetVectorFromAngle(0, 90, 0));
		}

		[Fact]
		public void SpacePushesThePieceTowardItsTarget()
		{
			Game();
			Vector3 toward = (Obj("Hole 1").transform.position - Obj("thered").transform.position).normalized;
			// Space pushes the red piece; after the frame, its velocity is 2 along the direction
			// to Hole 1.
			Run("key space");
			Near(toward * 2, Obj("thered").rigidbody.velocity);
		}
	}
}
