// The game's start, doing the engine's part: loads SCENE (default home), then plays the commands
// read from standard input, one a line, until its end or until the game quits (see README).
// PlayerPrefs last from one run to the next in playerprefs.txt, in the folder it runs from.
using System;
using UnityEngine;

const string prefs = "playerprefs.txt";

Scenes.Register();
Host.ReadPrefs(prefs);
Host.Load(args.Length > 0 ? args[0] : "home");
Host.Frame();
for (string line; !Host.Quit && (line = Console.ReadLine()) != null;) Player.Do(line);
Host.WritePrefs(prefs);
