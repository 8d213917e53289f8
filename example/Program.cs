using System;
using UnityEngine;

// The start: loads the scene MainMenu, then plays the commands read from standard input.
Scenes.Register();
var session = new Session(Console.Out);
Engine.Load("MainMenu");
Engine.Frame();
string line;
while ((line = Console.In.ReadLine()) != null)
	session.Execute(line);
