// The host's part: builds the chosen screen's scene, runs it for 2 s, delivers each tap given
// (x y, in pixels from the bottom-left), running 0.5 s after each, then draws the screen.
using System;
using UnityEngine;

if (args.Length == 0 || args [0] != "store" && args [0] != "tryagain") {
	Console.WriteLine ("usage: store|tryagain [x y]...");
	return 1;
}
if (args [0] == "store")
	Scenes.Store ();
else
	Scenes.Tryagain ();
Engine.Run (2);
for (int i = 1; i + 1 < args.Length; i += 2) {
	Engine.Tap (float.Parse (args [i]), float.Parse (args [i + 1]));
	Engine.Run (0.5f);
}
Engine.Draw ();
return 0;
