// The player: it plays the engine's part. It builds the game's scenes, runs frames, and reads typed commands as the mouse.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>Frames that a drag takes to move the mouse from the object to its drop point.</summary>
	const int DragFrames = 10;

	public static void Main()
	{
		StartAfresh("mainmenu");
		string line;
		while ((line = Console.ReadLine()) != null) Do(line);
	}

	/// <summary>Starts the named scene afresh, with every object gone, kept ones too.</summary>
	public static void StartAfresh(string scene)
	{
		Engine.sceneNames = Scenes.Names;
		Engine.buildScene = Scenes.Build;
		Engine.Reset();
		Scenes.Build(Array.IndexOf(Scenes.Names, scene));
	}

	/// <summary>One command: click NAME, drag NAME X Y, hold X Y S, wait S or show NAME.</summary>
	public static void Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		int expected = words[0] switch { "click" or "show" or "wait" => 2, "drag" or "hold" => 4, _ => 0 };
		if (expected != words.Length || words.Skip(words[0] == "hold" || words[0] == "wait" ? 1 : 2).Any(w => !float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out _)))
		{
			Console.WriteLine("unknown command: " + line.Trim());
			return;
		}
		if (words[0] == "wait")
		{
			Run(Number(words[1]));
			return;
		}
		if (words[0] == "hold")
		{
			Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]));
			Input.held = true;
			Run(Number(words[3]));
			Release(null);
			return;
		}
		var go = Engine.objects.FirstOrDefault(o => o.name == words[1] && o.activeInHierarchy) ?? Engine.objects.FirstOrDefault(o => o.name == words[1]);
		if (go == null)
			Console.WriteLine("no object named " + words[1]);
		else if (words[0] == "click")
			Click(go);
		else if (words[0] == "drag")
			Drag(go, Number(words[2]), Number(words[3]));
		else
			Show(go);
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++) Engine.Frame();
	}

	static void Click(GameObject go)
	{
		var button = go.GetComponent<tk2dButton>();
		if (button != null && button.enabled && go.activeInHierarchy) button.targetObject.SendMessage(button.messageName);
		Engine.Frame();
	}

	/// <summary>Press on the object, move the mouse until it would stand at world point x y, release.</summary>
	static void Drag(GameObject go, float x, float y)
	{
		var collider = go.GetComponent<Collider>();
		if (!go.activeInHierarchy || collider == null || !collider.enabled) return;
		var from = go.transform.position;
		Input.held = true;
		for (int i = 0; i <= DragFrames; i++)
		{
			float f = i / (float)DragFrames;
			Input.mousePosition = new Vector3((from.x + (x - from.x) * f) * 80 + 240, (from.y + (y - from.y) * f) * 80 + 400);
			go.SendMessage(i == 0 ? "OnMouseDown" : "OnMouseDrag");
			Engine.Frame();
		}
		Release(go);
	}

	static void Release(GameObject pressed)
	{
		Input.held = false;
		Input.released = true;
		pressed?.SendMessage("OnMouseUp");
		Engine.Frame();
		Input.released = false;
	}

	static void Show(GameObject go)
	{
		var t = go.transform;
		var text = FormattableString.Invariant($"{go.name}: {(go.activeInHierarchy ? "active" : "inactive")}, at {t.position.x:0.##} {t.position.y:0.##}, scale {t.localScale.x:0.##} {t.localScale.y:0.##}, rotation {t.eulerAngles.z:0.##}");
		if (go.GetComponent<ParticleSystem>() != null) text += go.GetComponent<ParticleSystem>().isPlaying ? ", particles playing" : ", particles stopped";
		if (go.GetComponent<AudioSource>() != null) text += go.GetComponent<AudioSource>().isPlaying ? ", sound playing" : ", sound stopped";
		if (go.GetComponent<tk2dSpriteAnimator>() != null) text += go.GetComponent<tk2dSpriteAnimator>().Playing ? ", animation playing" : ", animation stopped";
		if (go.GetComponent<tk2dSprite>() != null) text += ", sprite " + go.GetComponent<tk2dSprite>().spriteName;
		Console.WriteLine(text);
	}
}
