// The example that starts the game and does the engine's part: it opens the main menu, then
// reads typed commands, one a line, runs the frames and hands on taps and contacts. After each
// command it prints what a player would see.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main() {
		// The player's log, as the engine keeps one.
		Console.SetError(new StreamWriter(Path.Combine(Path.GetTempPath(), "Player.log")) { AutoFlush = true });
		Console.OutputEncoding = Encoding.UTF8;
		Scenes.Open("Zhuye");
		Console.WriteLine(Run("wait 0"));
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line));
	}

	// wait S | OBJECT METHOD [ARG] | touch X Y DX DY [X Y DX DY] | show OBJECT
	public static string Run(string line) {
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try {
			if (w.Length == 0)
				return "";
			if (w[0] == "wait") {
				Application.Run(Number(w[1]));
				return Screen();
			}
			if (w[0] == "touch") {
				Input.touches = Enumerable.Range(0, (w.Length - 1) / 4).Select(i => new Touch {
					position = new Vector2(Number(w[4 * i + 1]), Number(w[4 * i + 2])),
					deltaPosition = new Vector2(Number(w[4 * i + 3]), Number(w[4 * i + 4])),
					phase = TouchPhase.Moved }).ToArray();
				Application.Run(0);
				Input.touches = new Touch[0];
				return Screen();
			}
			if (w[0] == "show")
				return Show(string.Join(" ", w.Skip(1)));
			GameObject target = GameObject.Find(w[0]);
			if (target == null)
				return "no object named " + w[0];
			if (w[1].StartsWith("OnCollision"))
				target.SendMessage(w[1], new Collision { gameObject = Other(w[2], target) });
			else if (w[1].StartsWith("OnTrigger"))
				target.SendMessage(w[1], Other(w[2], target).GetComponent<Collider>());
			else if (w.Length > 2)
				target.SendMessage(w[1], w[2].Contains(".") ? (object)Number(w[2]) : int.Parse(w[2]));
			else
				target.SendMessage(w[1]);
			Application.Run(0);
			return Screen();
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			return "commands: wait S | OBJECT METHOD [ARG] | touch X Y DX DY [X Y DX DY] | show OBJECT";
		}
	}

	static float Number(string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// The other body of a contact: the active one with that tag, or a new one at the target.
	static GameObject Other(string tag, GameObject target) {
		GameObject other = UnityEngine.Object.FindObjectsOfType<Collider>().Select(c => c.gameObject).FirstOrDefault(g => g.CompareTag(tag));
		if (other == null) {
			other = Scenes.Body(tag, tag);
			other.transform.position = target.transform.position;
		}
		return other;
	}

	// The level, the energy sliders, and each shown canvas with its non-blank texts.
	public static string Screen() {
		StringBuilder s = new StringBuilder("[" + Application.loadedLevelName + "]");
		foreach (Slider slider in UnityEngine.Object.FindObjectsOfType<Slider>())
			s.Append("  " + slider.name + " " + slider.value.ToString("F1", CultureInfo.InvariantCulture));
		if (Time.timeScale == 0)
			s.Append("  (time stopped)");
		foreach (Canvas canvas in UnityEngine.Object.FindObjectsOfType<Canvas>().Where(c => c.enabled)) {
			s.Append("\n  " + canvas.name + ":");
			foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
				if (text.transform.parent == canvas.transform && text.text.Trim() != "")
					s.Append("\n    " + text.text + (text.color.Equals(Color.black) ? "  (black)" : ""));
		}
		return s.ToString();
	}

	// Position, rotation, whether it is active, children, and its components' public fields.
	static string Show(string name) {
		Transform[] all = UnityEngine.Object.FindObjectsOfType<Transform>(true);
		Transform t = all.FirstOrDefault(x => x.name == name && x.gameObject.activeInHierarchy) ?? all.FirstOrDefault(x => x.name == name);
		if (t == null)
			return "no object named " + name;
		StringBuilder s = new StringBuilder(name + ": position " + t.position + " rotation " + t.rotation.eulerAngles
			+ " active " + t.gameObject.activeSelf + " children [" + string.Join(", ", all.Where(x => x.parent == t).Select(x => x.name)) + "]");
		foreach (Component c in t.gameObject.GetComponents<Component>().Skip(1)) {
			s.Append("\n  " + c.GetType().Name + ":");
			foreach (var field in c.GetType().GetFields())
				s.Append(" " + field.Name + "=" + Value(field.GetValue(c)));
		}
		return s.ToString();
	}

	static string Value(object v) {
		if (v is UnityEngine.Object)
			return (UnityEngine.Object)v == null ? "null" : v is GameObject ? ((GameObject)v).name : ((Component)v).name;
		if (v is float)
			return ((float)v).ToString("0.##", CultureInfo.InvariantCulture);
		return v == null ? "null" : v.ToString();
	}
}
