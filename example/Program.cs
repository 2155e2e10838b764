// The host: starts in the menu scene, reads one command a line and prints the screen after each.
using System;
using UnityEngine;

Host.Start("menu");
Console.WriteLine(Host.Screen());
for (string line; !Engine.quit && (line = Console.ReadLine()) != null && Host.Do(line);)
{
    Console.WriteLine(Host.Screen());
}
