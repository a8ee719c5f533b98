using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts at 800 x 480; Console captures what the stand-ins were asked.
/// </summary>
public abstract class ScreenTests
{
	protected ScreenTests ()
	{
		Screen.width = 800;
		Screen.height = 480;
	}

	protected static string Console (Action act)
	{
		StringWriter output = new StringWriter ();
		TextWriter old = System.Console.Out;
		System.Console.SetOut (output);
		try {
			act ();
		} finally {
			System.Console.SetOut (old);
		}
		return output.ToString ();
	}

	protected static string Open (Action scene)
	{
		return Console (() => {
			scene ();
			Engine.Run (2);
		});
	}

	protected static string Tap (float x, float y)
	{
		return Console (() => {
			Engine.Tap (x, y);
			Engine.Run (0.5f);
		});
	}

	protected static GUITexture Texture (string name)
	{
		return GameObject.Find (name).GetComponent<GUITexture> ();
	}
}
