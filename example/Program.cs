// The start: Unity's part and no more. Puts the game's boot object MyGameManager on a GameObject and runs
// the headless player loop: each line typed on standard input is one click, key or touch; the screen is printed.
using System;
using UnityEngine;

class Program
{
	static void Main()
	{
		new GameObject("MyGameManager").AddComponent<MyGameManager>();
		Player.Run(Console.In, Console.Out);
	}
}
