// Starts the game as Unity would, at the level "menu", and clicks the object named on each line
// of standard input; game time then runs on until the screen stops changing, and it is printed.
using System;
using UnityEngine;

Scenes.register();
Engine.loadLevel("menu");
settle();
for (string line = ""; !Engine.quit && (line = Console.ReadLine()) != null; ) {
	if (Scenes.click(line.Trim())) settle();
	else Console.WriteLine("no " + line.Trim() + " here");
}

// Runs frames until the screen has stayed the same for 0.3 seconds, then prints it.
static void settle() {
	string screen = Scenes.screen();
	for (int quiet = 0; quiet < 15 && !Engine.quit; ) {
		Engine.frame();
		string now = Scenes.screen();
		quiet = now == screen ? quiet + 1 : 0;
		screen = now;
	}
	Console.Write(screen);
	Engine.sounds.Clear();
}
