// Starts the game: builds the scene, runs its first frame, then clicks each object named on the
// command line and prints the state before the first click and after each.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene scene = Scene.Build();
		// One frame first, so every script's Start has run before the outfit is printed.
		Engine.Frame(Scene.FrameTime);
		Print(scene);
		foreach (string name in args)
		{
			Console.WriteLine();
			if (scene.Click(name))
				Console.WriteLine("clicked {0}: it shrank to {1:0.##} while pressed", name, scene.smallest);
			else
				Console.WriteLine("{0} is not on the screen: nothing pressed", name);
			Print(scene);
		}
	}

	static void Print(Scene scene)
	{
		string[] outfit = { "Accessories", "Bag", "Eyes", "Jacket", "Costume", "Dress", "Hair", "Leggings", "Lips", "Pants", "Shoes", "Skin", "Stockings", "Top", "Tshirt", "Bikini" };
		// Each name must be a public static field of Game, since GetField gives null otherwise and
		// GetValue then throws. A field left null prints as "-".
		Console.WriteLine("outfit: " + string.Join(" ", outfit.Select(f => f + "=" + (typeof(Game).GetField(f).GetValue(null) ?? "-"))));
		Console.WriteLine("the doll shows: " + string.Join(" ", scene.Worn()));
		Console.WriteLine("sound: {0}; category: {1}; selectObj x: {2:0.##}; acesObj y: {3:0.##}", scene.game.audio.volume == 1 ? "on" : "off",
			Game.category, scene.game.selectObj.transform.position.x, scene.game.acesObj.transform.position.y);
		Console.WriteLine("can be clicked: " + string.Join(" ", Scene.AllClickable().Select(c => c.name)));
	}
}
