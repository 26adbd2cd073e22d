using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh engine with no saved data.</summary>
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Random.InitState(1);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		scoreDisplayer.inthealth = true;
		Buyhero.playgame = false;
		player.enableshop = false;
	}

	/// <summary>Runs frames of 1/30 s for the given seconds.</summary>
	protected static void Run(float seconds)
	{
		for (int i = 0; i < seconds * 30; i++) Engine.Step(1f / 30);
	}

	/// <summary>Loads the game scene, saving first that the tutorial was done unless told not to.</summary>
	protected static void Game(bool tutorialDone = true)
	{
		if (tutorialDone) PlayerPrefs.SetInt("tutorial", 0);
		Scenes.Register();
		Application.LoadLevel(1);
		Engine.Step(1f / 30);
	}

	protected static void Tap()
	{
		Engine.Tap(KeyCode.Mouse0);
		Engine.Step(1f / 30);
	}
}
