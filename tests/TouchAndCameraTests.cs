/*
 * Checks how touches move the camera and the striker. Horizontal swipes turn the dice, vertical
 * swipes change SmoothFollow's height within limits, double taps switch the view or the waypoints,
 * and holding the bottom corner zones slides the dice along its seat's edge. Later tests check
 * that GUI insets and anchors follow the screen and camera, and that the touch test scene logs
 * touches and drags a sphere.
 */
using UnityEngine;
using Xunit;
using static GameTests.Session;

namespace GameTests
{
	public class TouchAndCameraTests
	{
		static SmoothFollow Follow { get { return Get<SmoothFollow>("Main Camera"); } }

		[Fact]
		public void HorizontalSwipeRotatesTheDiceAndVerticalSwipeZooms()
		{
			Game();
			Run("touch 240 150", "move 230 150", "move 200 150");
			// A 40-pixel swipe to the left turns the dice to yaw -6, measured by Yaw.
			Assert.Equal(-6, Yaw(Obj("Dice").transform), 3);
			Run("move 200 140", "up");
			Assert.Equal(18.5f, Follow.height, 3);
		}

		[Theory]
		[InlineData(false, 100, 180, 3)]
		[InlineData(false, 100, 40, 40)]
		[InlineData(false, 450, 180, 35)]
		[InlineData(true, 100, 40, 90)]
		public void ZoomIsClampedAndIgnoredOverTheSlider(bool fromAbove, float x, float endY, float expected)
		{
			Game();
			if (fromAbove) Follow.target = Obj("HeightTarget").transform;
			Follow.height = 35;
			Run("touch " + x + " 110", "move " + x + " 100", "move " + x + " " + endY, "up");
			// From height 35, a swipe down to y 180 clamps the height at 3, and one to y 40 lands
			// on 40. A swipe at x 450, over the slider, leaves 35. Seen from HeightTarget, the
			// swipe to 40 gives 90.
			Assert.Equal(expected, Follow.height, 3);
		}

		[Theory]
		[InlineData(240, 150, "HeightTarget", 70)]
		[InlineData(440, 40, "NormalTarget", 8.5f)]
		public void DoubleTapTogglesTheViewFromAboveButNotInTheCornerZones(float x, float y, string target, float height)
		{
			Game();
			Run("touch " + x + " " + y, "up", "touch " + x + " " + y, "up");
			Assert.Equal(target, Follow.target.name);
			// A double tap mid-screen switches to HeightTarget at height 70. One at 440,40 falls
			// in the right zone and leaves NormalTarget at 8.5.
			Assert.Equal(height, Follow.height);
			if (target != "HeightTarget") return;
			Run("touch 240 150", "up", "touch 240 150", "up");
			Assert.Equal("NormalTarget", Follow.target.name);
			Assert.Equal(15, Follow.distance);
		}

		[Fact]
		public void TwoFingerDoubleTapTogglesWaypoints()
		{
			EasyTouchDice dice = Game();
			Run("touch 240 150 2", "up", "touch 240 150 2", "up");
			Assert.True(dice.usewaypoints);
			Run("touch 240 150 2", "up", "touch 240 150 2", "up");
			Assert.False(dice.usewaypoints);
		}

		[Fact]
		public void HoldingTheRightZoneSlidesTheStriker()
		{
			Game();
			Run("touch 440 40", "frames 59");
			// Holding the right zone for 59 frames slides the dice to x 5 along seat 1's edge at z
			// -17.
			Near(new Vector3(5, 0.47f, -17), Obj("Dice").transform.position);
		}

		// Each case holds a zone for a second from 2 units inside the limit, so it ends on the limit.
		[Theory]
		[InlineData(4, 1, 440, 20, -17, 22, -17)]
		[InlineData(4, 1, 50, -18, -17, -20, -17)]
		[InlineData(4, 2, 440, 17, 20, 17, 22)]
		[InlineData(4, 2, 50, 17, -19, 17, -21)]
		[InlineData(4, 3, 440, -19, 17, -21, 17)]
		[InlineData(4, 3, 50, 19, 17, 21, 17)]
		[InlineData(4, 4, 440, -17, -19, -17, -21)]
		[InlineData(4, 4, 50, -17, 19, -17, 21)]
		[InlineData(2, 1, 440, 20, -17, 22, -17)]
		[InlineData(2, 1, 50, -18, -17, -20, -17)]
		[InlineData(2, 2, 440, -19, 17, -21, 17)]
		[InlineData(2, 2, 50, 19, 17, 21, 17)]
		public void ArrowZonesMoveAlongEachSeatsEdgeToItsLimit(int players, int turn, float zoneX, float x, float z, float endX, float endZ)
		{
			EasyTouchDice dice = Game(players);
			dice.turn = turn;
			Obj("Dice").transform.position = new Vector3(x, 0.47f, z);
			// Seat 3 runs the other way: its right zone moves x from -19 to -21.
			Run("touch " + zoneX + " 40", "frames 60");
			Near(new Vector3(endX, 0.47f, endZ), Obj("Dice").transform.position);
		}

		[Fact]
		public void RightZoneNeedsATouchThatStartedInAZone()
		{
			Game();
			Run("touch 440 40", "up");
			float x = Obj("Dice").transform.position.x;
			// A touch that began at 240,200 and slid into the zone leaves x unchanged after 30
			// frames.
			Run("touch 240 200", "move 440 40", "frames 30");
			Assert.Equal(x, Obj("Dice").transform.position.x);
		}

		[Fact]
		public void InsetsAreScaledToTheScreen()
		{
			Screen.width = 960;
			Screen.height = 640;
			try
			{
				Level(2);
				Run("frames 1");
			}
			finally
			{
				Screen.width = 480;
				Screen.height = 320;
			}
			Assert.Equal(new Rect(-464, -300, 160, 160).ToString(), Obj("LeftArrow").guiTexture.pixelInset.ToString());
			Assert.Equal(new Rect(312, -300, 160, 160).ToString(), Obj("RightArrow").guiTexture.pixelInset.ToString());
			Assert.Equal(new Rect(760, 240, 150, 150).ToString(), Obj("TouchPixel").guiTexture.pixelInset.ToString());
		}

		[Fact]
		public void AnchorsArePinnedToTheBottomCorners()
		{
			Level(2);
			Vector3 cam = Obj("Main Camera").transform.position;
			Run("frames 1");
			// 8 units ahead of the camera as it stood at Start, 60 degrees high and 480x320 wide.
			Near(cam + new Vector3(-6.928f, -4.619f, 8), Obj("AnchorLeft").transform.position);
			// The half height is 8 × tan 30° = 4.619, and on the 3:2 screen the half width is
			// 4.619 × 1.5 = 6.928. The right anchor mirrors the left in x.
			Near(cam + new Vector3(6.928f, -4.619f, 8), Obj("AnchorRight").transform.position);
		}

		[Fact]
		public void TouchTestSceneLogsAimsZoomsAndDragsTheSphere()
		{
			Level(3);
			Obj("Dice").GetComponent<waypointz>().enabled = false;
			Run("click Start");
			Dice.playerIsPlaying = false; // no shot from these touches, so the camera stays still
			Assert.Contains("Touch ins(240.0, 150.0)", Output(() => Run("touch 240 150")));
			Run("move 230 150", "move 200 150", "move 200 100", "up");
			Assert.Equal(-6, Yaw(Obj("Dice").transform), 3);
			Assert.Equal(40, Follow.height, 3);
			// The long upward swipe clamps the height at 3. Dragging Sphere keeps it under the
			// finger at screen point 300,220, 10 units from the camera.
			Run("touch 240 150", "move 240 140", "move 240 400", "move 240 410", "up", "frames 1", "touch Sphere", "move 290 220", "move 300 220");
			Assert.Equal(3, Follow.height, 3);
			Near(new Vector3(300, 220, 10), Camera.main.WorldToScreenPoint(Obj("Sphere").transform.position));
		}
	}
}
