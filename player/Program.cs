// The start: reads typed commands, one a line, from standard input and prints what happened.
// The saved preferences last between runs in a file under the user's local application data.
using System;
using System.IO;
using UnityEngine;

string prefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "physics-puzzle", "prefs.json");
GamePlayer player = new GamePlayer(Console.WriteLine, prefsFile);
string line;
while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
    player.Run(line);
