// Starts the game at the main menu and plays it by the commands read from standard input (see README.md).
using System;
using UnityEngine;

Host.Start();
for (string line; !Player.quit && (line = Console.ReadLine()) != null;)
	Host.Do(line);
