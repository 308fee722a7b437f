// The start: level 0, then one command a line from standard input until its end.
using System;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			try { Host.Run(line); }
			catch (Exception e) { Console.WriteLine(e.Message); }
		}
	}
}
