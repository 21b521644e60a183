// Plays Unity's host part for the game: registers the scenes (built in code), loads the first one
// ("Loading", or the scene named by the first argument, e.g. Intro) and runs the typed commands.
using System;
using System.Globalization;

public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host.Start(args.Length > 0 ? args[0] : "Loading");
		string line;
		while ((line = Console.ReadLine()) != null && Host.Run(line)) { }
	}
}
