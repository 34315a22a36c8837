// Plays the engine host's part: each scene is built as the engine would build it (Scenes.cs), frames
// are run, and each line of standard input is a player's command:
//   press Script.Method   a button's click on the first active component of that script
//   type Object text      typing into that object's Text
//   wait seconds          that many seconds of frames (press and type are each followed by one frame)
//   show                  the screen: the scene's name and each visible object with what it shows
//   quit                  the end (so do the end of the input and Application.Quit)
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene("MenuPrincipal");
		Engine.RunFrame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.Write(Command(line));
	}

	public static string Command(string line)
	{
		string[] words = line.Trim().Split(' ', 3);
		switch (words[0])
		{
			case "press":
				string[] call = words[1].Split('.');
				MonoBehaviour script = Engine.sceneObjects.SelectMany(o => o.GetComponents<MonoBehaviour>())
					.FirstOrDefault(b => b.GetType().Name == call[0] && b.isActiveAndEnabled);
				if (script == null)
					return "no active " + call[0] + "\n";
				MethodInfo method = call.Length > 1 ? script.GetType().GetMethod(call[1]) : null;
				if (method == null)
					return "no method " + words[1] + "\n";
				try
				{
					method.Invoke(script, null);
				}
				catch (TargetInvocationException e)
				{
					Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + words[1]);
				}
				Frame();
				return "";
			case "type":
				Text field = GameObject.Find(words[1])?.GetComponent<Text>();
				if (field == null)
					return "no text " + words[1] + "\n";
				field.text = words.Length > 2 ? words[2] : "";
				Frame();
				return "";
			case "wait":
				if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					return "not a number: " + words[1] + "\n";
				Engine.Run(seconds);
				return "";
			case "show":
				return Screen();
			default:
				return "unknown command: " + line + "\n";
		}
	}

	/// <summary>
	/// One frame; a scene that it loads also gets its first frame, so that the player sees it started.
	/// </summary>
	static void Frame()
	{
		string scene = Application.loadedLevelName;
		Engine.RunFrame();
		if (Application.loadedLevelName != scene)
			Engine.RunFrame();
	}

	/// <summary>
	/// Each visible object (active, and not under a disabled Canvas) with what a player reads off it.
	/// </summary>
	static string Screen()
	{
		StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + "\n");
		foreach (GameObject o in Engine.sceneObjects.Where(Visible))
		{
			screen.Append("  " + o.name);
			if (o.GetComponent<Text>() is Text text && text.enabled)
				screen.Append(" \"" + text.text + "\"");
			if (o.GetComponent<TextMesh>() is TextMesh mesh)
				screen.Append(" \"" + mesh.text + "\"");
			if (o.GetComponent<Image>() is Image image && image.enabled)
				screen.Append(" image " + image.sprite?.name + " " + image.color);
			if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
				screen.Append(" sprite " + sprite.sprite?.name);
			if (o.GetComponent<RectTransform>() is RectTransform bar)
				screen.Append(" size " + bar.sizeDelta);
			if (o.GetComponent<Renderer>() is Renderer renderer)
				screen.Append(" wears " + string.Join(", ", renderer.materials.Select(m => (m.mainTexture?.name + Tint(m.color)).Trim())));
			if (o.GetComponent<Button>() is Button button)
				screen.Append(button.interactable ? " button" : " button locked");
			if (o.GetComponent<ParticleSystem>() is ParticleSystem particles && particles.isPlaying)
				screen.Append(" particles playing");
			if (o.GetComponent<Collider>() != null || o.GetComponent<Collider2D>() != null || o.GetComponent<Camera>() != null)
				screen.Append(" at " + o.transform.position);
			screen.Append("\n");
		}
		return screen.ToString();
	}

	static string Tint(Color color) => color.Equals(Color.white) ? "" : " " + color;

	static bool Visible(GameObject o)
	{
		for (Transform t = o.transform; t != null; t = t.parent)
			if (t.GetComponent<Canvas>() is Canvas canvas && !canvas.enabled)
				return false;
		return o.activeInHierarchy;
	}
}
