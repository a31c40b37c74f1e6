// The example: plays the host's part of a build. It opens the first scene, or the one named, and runs
// each typed command as one frame of the player loop or more. PlayerPrefs are kept in
// PlayerPrefs.txt in the working folder, as a device keeps them between runs.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class program
{
	const string saved = "PlayerPrefs.txt";

	static void Main(string[] args)
	{
		commands.start(args.Length > 0 ? args[0] : "menu");
		if (File.Exists(saved))
			foreach (string line in File.ReadAllLines(saved))
			{
				int at = line.LastIndexOf('=');
				Host.prefs[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
			}
		string command;
		while (!Host.quit && (command = Console.ReadLine()) != null)
		{
			commands.run(command);
			File.WriteAllLines(saved, Host.prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}

public static class commands
{
	// Starts afresh in the scene named.
	public static void start(string scene)
	{
		scenes.build();
		Host.Reset();
		int index = Host.scenes.FindIndex(s => s.name == scene);
		if (index < 0)
			Console.WriteLine("no scene named " + scene);
		else
			Host.Open(index);
	}

	// The live object of that name, an active one first; with collider, only one that has a box collider.
	public static GameObject find(string name, bool collider = false)
	{
		GameObject g = Host.objects.Where(o => o.name == name && (!collider || o.GetComponent<BoxCollider>() != null)).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		if (g == null)
			Console.WriteLine("no " + (collider ? "collider" : "object") + " named " + name);
		return g;
	}

	public static void run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
			// Mouse down, then up, then one frame more, so that a scene it opens has started.
			case "click":
				GameObject button = find(w[1], true);
				if (button == null)
					return;
				Host.mouse = button.transform.position;
				Host.mouseDown = true;
				Host.Frame();
				Host.mouseUp = true;
				Host.Frame();
				Host.Frame();
				return;
			case "key":
				Host.key = w[1];
				Host.Frame();
				return;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * 30); i > 0 && !Host.quit; i--)
					Host.Frame();
				return;
			case "axis":
				Host.axes[w[1]] = float.Parse(w[2], CultureInfo.InvariantCulture);
				Host.Frame();
				return;
			case "touch":
				GameObject[] hit = w.Skip(1).Select(n => find(n, true)).ToArray();
				if (hit.Length == 0 || hit.Contains(null))
					return;
				foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
				{
					Host.touches = hit.Select(g => new Touch { phase = phase, position = new Vector2(g.transform.position.x, g.transform.position.y) }).ToArray();
					Host.Frame();
				}
				return;
			case "drag":
				Host.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(float.Parse(w[1], CultureInfo.InvariantCulture), 0f) } };
				Host.Frame();
				return;
			case "hit":
			case "enter":
			case "exit":
				GameObject a = find(w[1]), b = find(w[2]);
				if (a == null || b == null)
					return;
				if (w[0] == "hit")
					Host.Collide(a, b);
				else
					Host.Trigger(a, b, w[0] == "enter");
				Host.Frame();
				return;
			case "show":
				foreach (GameObject g in Host.objects)
					Console.WriteLine(describe(g));
				return;
			case "prefs":
				foreach (var p in Host.prefs)
					Console.WriteLine(p.Key + "=" + p.Value);
				return;
			case "quit":
				Host.quit = true;
				return;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
		}
		Console.WriteLine("unknown command: " + line);
	}

	static string describe(GameObject g)
	{
		string s = g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position + " turned " + g.transform.eulerAngles;
		TextMesh mesh = g.GetComponent<TextMesh>();
		GUIText label = g.GetComponent<GUIText>();
		SpriteRenderer art = g.GetComponent<SpriteRenderer>();
		BoxCollider box = g.GetComponent<BoxCollider>();
		WheelCollider wheel = g.GetComponent<WheelCollider>();
		if (mesh != null)
			s += " text \"" + mesh.text + "\" " + mesh.color;
		if (label != null)
			s += " text \"" + label.text + "\"";
		if (art != null)
			s += " sprite " + (art.sprite == null ? "none" : art.sprite.name) + (art.enabled ? " shown" : " hidden");
		if (box != null)
			s += " collider " + (box.enabled ? "on" : "off");
		if (wheel != null)
			s += string.Format(CultureInfo.InvariantCulture, " torque {0} steer {1}", wheel.motorTorque, wheel.steerAngle);
		return s;
	}
}
