using System;
using bririlin.unity.ui;
using main;

namespace example
{
	/// <summary>
	/// Plays the engine's part: sets the screen, starts Main, runs frames of Update and Draw on a
	/// recording Graphics and prints what was drawn.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			UnityEngine.Screen.width = 240;
			UnityEngine.Screen.height = 320;
			main.Main game = new main.Main();
			game.Start();
			for (int frame = 0; frame < 3; ++frame)
			{
				Graphics g = new Graphics();
				game.Update();
				game.Draw(g);
				Console.WriteLine("frame " + frame + ":");
				foreach (string call in g.calls)
				{
					Console.WriteLine("  " + call);
				}
			}
		}
	}
}
