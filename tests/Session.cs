/*
 * Gives the tests a small vocabulary over the one static host. Level and Game bring up a scene,
 * Run feeds it scripted commands, Obj and Get find objects in PlayerLoop.objects, and Output, Near
 * and Yaw help with assertions. Parallel runs are off because every test shares that state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTests
{
	// Drives the example's host the way its commands do; the engine is one static player.
	public static class Session
	{
		public static void Level(int level)
		{
			Host.Start();
			if (level != 0) Host.Run("level " + level);
		}

		// Level 2 set up from the two lists, then Start clicked.
		public static EasyTouchDice Game(int players = 4, int humans = 1)
		{
			Level(2);
			Run("label Max_List " + players, "label Human_List " + humans, "click Start");
			return Dice;
		}

		public static void Run(params string[] commands)
		{
			foreach (string command in commands) Host.Run(command);
		}

		public static GameObject Obj(string name)
		{
			// Array.Find returns the first object with the name, or null when there is none, so
			// Get throws on a missing name.
			return Array.Find(PlayerLoop.objects, go => go.name == name);
		}

		public static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

		public static EasyTouchDice Dice { get { return Get<EasyTouchDice>("Dice"); } }

		public static string Output(Action action)
		{
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			// The finally puts the real console back even when the action throws.
			try { action(); }
			finally { Console.SetOut(console); }
			return output.ToString();
		}

		public static void Near(Vector3 expected, Vector3 actual, int precision = 3)
		{
			Assert.Equal(expected.x, actual.x, precision);
			Assert.Equal(expected.y, actual.y, precision);
			Assert.Equal(expected.z, actual.z, precision);
		}

		public static float Yaw(Transform t)
		{
			Vector3 f = t.forward;
			// Atan2(x, z) measures from +z toward +x: a forward of (0,0,1) gives 0 degrees and
			// (1,0,0) gives 90.
			return (float)(Math.Atan2(f.x, f.z) * 180 / Math.PI);
		}
	}
}
