// The start: runs the game's scripts on the Unity stand-in and reads the player's commands (README.md).
using System;

host.Start (args.Length > 0 ? args[0] : "0");
Console.WriteLine (host.Show ());
for (string line; (line = Console.ReadLine ()) != null;) {
	host.Do (line);
	Console.WriteLine ("> " + line + "\n" + host.Show ());
}
