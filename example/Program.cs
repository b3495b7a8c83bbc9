// The start: builds the menu scene and plays the Unity player's part, one command a line from
// standard input (see the README).
using System;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Host.Start("playerprefs.txt");
            Scenes.Register();
            Host.Load(0);
            string line;
            while ((line = Console.ReadLine()) != null)
                Commands.Run(line);
        }
    }
}
