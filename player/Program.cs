// The start: reads typed commands, one a line, from standard input and prints what happened.
using System;
using UnityEngine;

GamePlayer player = new GamePlayer(Console.WriteLine);
string line;
while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
    player.Run(line);
