// The start: plays scenes "One" and "Two" from commands typed one a line (see README.md) and
// prints what the phone would show or do.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Engine.Start("One");
string line;
// Ends on quit or at the end of input, where ReadLine gives null.
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	// Split in at most two parts, so a button name keeps its spaces; Number splits the rest again.
	var words = line.Trim().Split(' ', 2);
	float Number(int index) => float.Parse(words[1].Split(' ')[index], CultureInfo.InvariantCulture);
	Console.WriteLine("> " + line.Trim());
	switch (words[0]) {
		case "hold":// hold X Y: the thumb at a screen point, in pixels from the bottom left
			Scenes.Hold(new Vector3(Number(0), Number(1)));
			break;
		case "lift":
			Scenes.Lift();
			break;
		case "touches":// touches N: how many fingers are on the screen
			Input.touchCount = (int)Number(0);
			break;
		case "back":
			Input.keys.Add(KeyCode.Escape);
			// Escape is down for exactly one frame, so a script checking GetKey sees one press.
			Engine.Frame();
			Input.keys.Remove(KeyCode.Escape);
			break;
		case "button":
			Scenes.button(words[1]);
			break;
		case "wait":
			Engine.Run(Number(0));
			break;
		case "look":
			Console.WriteLine($"scene {Engine.scene} at {Time.time:0.##} s, background {Camera.main.backgroundColor}");
			foreach (var o in Engine.active.ToList()) {
				var t = o.transform;
				var shown = $"  {o.name} at {t.position} scale {t.localScale.x:0.##}";
				// For a turn about z, z is sin(a/2) and w is cos(a/2); 90 degrees gives 0.71 each,
				// atan2 gives 45, shown as 90.
				if (t.rotation.z != 0) shown += $" turned {2 * Mathf.Atan2(t.rotation.z, t.rotation.w) * Mathf.Rad2Deg:0}";
				if (o.GetComponent<Image>() is Image image) shown += $" colour {image.color}";
				if (o.renderer is Renderer renderer) shown += $" colour {renderer.material.color}";
				if (o.GetComponent<Text>() is Text text) shown += $" text \"{text.text}\"";
				Console.WriteLine(shown);
			}
			break;
		default:
			Console.WriteLine("commands: hold X Y, lift, touches N, back, button NAME, wait SECONDS, look");
			break;
	}
}
