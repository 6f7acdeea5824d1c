// Starts the level in place of Unity: one frame per line read, then the status of the level.
using System;
using UnityEngine;

Level level = new Level();
bool cerrada = false;
Application.quitting += () => cerrada = true;
string linea;
while (!cerrada && (linea = Console.ReadLine()) != null)
{
    level.Play(linea);
    Console.WriteLine(level.Status());
}
