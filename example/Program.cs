// The example host: starts the game at scene 0, as the installed game does, then runs the typed
// commands, one a line, from standard input until quit or the end of input.
using System;
using UnityEngine;

Scenes.Register();
Engine.Start(0);
string line;
while ((line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	if (!Commands.Run(line)) break;
}
