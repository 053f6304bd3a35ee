// The start: builds the game scene, then reads the player's commands, one a line, and prints the
// screen after each. Before each command the game catches up with the real time that passed.
using System;
using System.Diagnostics;
using UnityEngine;

GameHost host = new GameHost ();
Console.WriteLine (host.Screen ());
Stopwatch clock = Stopwatch.StartNew ();
string line;
while ((line = Console.ReadLine ()) != null) {
	Engine.Run ((float)clock.Elapsed.TotalSeconds);
	clock.Restart ();
	bool running = true;
	try {
		running = host.Command (line);
	} catch (Exception e) {
		// As in Unity, a handler's exception is reported and the game goes on.
		Console.WriteLine ("error: " + e.Message);
	}
	if (!running) {
		break;
	}
	Console.WriteLine (host.Screen ());
}
