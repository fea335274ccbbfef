// The start: plays the engine's part for the game's scripts.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Console.WriteLine(typeof(ChipData).Assembly.GetName().Name + " loaded");
		return 0;
	}
}
