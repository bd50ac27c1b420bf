using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a reset engine and empty prefs, with the GamePlay scene the example builds.
public static class GameScene
{
	/// <summary>
	/// EngineHost and the prefs are shared statics, so the tests run one at a time and each begins
	/// with Reset.
	/// </summary>
	public static void Load()
	{
		EngineHost.Reset();
		Scenes.Register();
		EngineHost.LoadScene(Scenes.GamePlay);
		// A second of frames lets the scene's start-up run before a test reads anything.
		Wait(1);
	}

	public static void Wait(float seconds)
	{
		EngineHost.Run(seconds);
	}

	public static T Find<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}

	// The tutorial buttons of steps 0 to 4, as a new player presses them: the transporter, the baker, the carrier.
	public static void PassFirstSteps()
	{
		Find<Tutorial1>().BtnTutorial1();
		// Ten seconds let the transporter reach table 0, which moves the tutorial to step 2.
		Wait(10);
		Find<Tutorial1>().BtnTutorial2();
		Wait(5);
		Find<Tutorial1>().BtnTutorial2();
		Wait(1);
	}

	// Quit (everything is saved) and start the game again on the same prefs.
	public static void Restart()
	{
		// Quit comes first so that everything is saved before the scene loads again.
		EngineHost.Quit();
		EngineHost.LoadScene(Scenes.GamePlay);
	}

	public static void NoErrors()
	{
		Assert.Empty(EngineHost.errors.Select(e => e.ToString()));
	}
}
