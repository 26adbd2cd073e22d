// Starts the game as a phone would: the splash, then a run played as a new player plays it, with a
// tap each second, printing a line a second. The argument gives the seconds (60 unless given).
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		int seconds = args.Length > 0 ? int.Parse(args[0]) : 60;
		Scenes.Register();
		Application.LoadLevel(0);
		for (int frame = 1; frame <= seconds * 30; frame++)
		{
			if (frame % 30 == 0 && Scenes.hero != null) Engine.Tap(KeyCode.Mouse0);
			Engine.Step(1f / 30);
			if (frame % 30 != 0) continue;
			if (Scenes.hero == null)
			{
				Console.WriteLine("t=" + frame / 30 + "s splash");
				continue;
			}
			int enemies = GameObject.FindGameObjectsWithTag("enemy1").Length + GameObject.FindGameObjectsWithTag("enemy2").Length;
			Console.WriteLine("t=" + frame / 30 + "s score=" + Mathf.Round(scoreDisplayer.score) + " coins=" + PlayerPrefs.GetInt("keysu")
				+ " gems=" + PlayerPrefs.GetInt("keydiamond") + " health=" + player.health + " tip=\"" + Scenes.tip.text + "\" enemies=" + enemies
				+ " pets=" + Scenes.pets.Count(p => p.activeSelf));
			if (player.health <= 0)
			{
				Console.WriteLine("the hero died");
				return;
			}
		}
	}
}
