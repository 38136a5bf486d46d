// The host for the game's scripts, as Unity's player would be: it loads "main", then turns each typed command into
// a button click, a key press or a contact, runs frames and prints the screen.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Program keeps no state of its own: Start, Run and Show read and change only the static Engine
/// and Application, so they always act on whichever scene was loaded last.
/// </summary>
public static class Program {
	/// <summary>
	/// Usage is printed once at start-up, and again after any command that throws.
	/// </summary>
	const string Usage = "commands: click METHOD [N] | key escape | touch NAME [OTHER] | leave NAME [OTHER] | frames N";

	public static void Main (string[] args) {
		// The save folder is the first argument if one is given, else a "save" folder beside the
		// program; CreateDirectory also returns a folder that already exists, and FullName makes
		// the path absolute.
		Application.persistentDataPath = Directory.CreateDirectory (args.Length > 0 ? args[0] : Path.Combine (AppContext.BaseDirectory, "save")).FullName;
		Start ("main");
		Console.WriteLine (Usage);
		Show ();
		string line;
		// The loop ends when a script sets Engine.quitting through Application.Quit, or when input
		// runs out and ReadLine returns null.
		while (!Engine.quitting && (line = Console.ReadLine ()) != null) {
			try {
				if (line.Trim () != "") {
					Run (line);
				}
			} catch (Exception e) {
				// A bad command, such as an unknown word, a missing argument, a number that does
				// not parse or no matching button, is reported without ending the loop, and the
				// screen is still shown after it.
				Console.WriteLine (e.Message + "\n" + Usage);
			}
			Show ();
		}
	}

	/// <summary>
	/// sceneBuilder must be set before LoadLevel, which calls it. Clearing quitting lets a run
	/// start after an earlier quit. The frame gives the new scene's scripts their Start and first
	/// update.
	/// </summary>
	public static void Start (string scene) {
		Engine.sceneBuilder = Scenes.Build;
		Engine.quitting = false;
		Application.LoadLevel (scene);
		Engine.Frame ();
	}

	// One command, then a frame (or N frames).
	public static void Run (string line) {
		// RemoveEmptyEntries keeps repeated spaces from producing empty words.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		if (word[0] == "click") {
			// Only public methods are found, on the first active script of the three button types
			// that has one of that name, whichever object it sits on.
			MonoBehaviour button = Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ()
				.First (b => (b is PLAYBUTTON || b is jumpPlayer || b is FIRE) && b.GetType ().GetMethod (word[1]) != null);
			MethodInfo method = button.GetType ().GetMethod (word[1]);
			// A method that takes a parameter gets the third word as an int: "click
			// levelCheckSelect 3" calls levelCheckSelect(3).
			method.Invoke (button, method.GetParameters ().Length == 0 ? null : new object[] { int.Parse (word[2]) });
		} else if (word[0] == "key" && word[1] == "escape") {
			Engine.PressKey (KeyCode.Escape);
		} else if (word[0] == "touch" || word[0] == "leave") {
			// With one name, the other party is the player: "touch coin1" is coin1 touching
			// angryunni.
			GameObject one = GameObject.Find (word[1]), other = GameObject.Find (word.Length > 2 ? word[2] : "angryunni");
			Engine.Contact (one, other, word[0] == "touch" ? "Enter" : "Exit");
			// This is checked after the contact, so it also reports a pair that a handler has just
			// told to ignore each other.
			if (Physics2D.GetIgnoreCollision (one.collider2D, other.collider2D)) {
				Console.WriteLine (one.name + " and " + other.name + " pass through each other");
			}
		} else if (word[0] == "frames") {
			frames = int.Parse (word[1]);
		} else {
			throw new ArgumentException ("unknown command: " + line);
		}
		// If a script quits during a frame, the remaining frames are skipped.
		for (int i = 0; i < frames && !Engine.quitting; i++) {
			// LoadLevel clears the list and the builder fills it with new objects. A different
			// first object therefore means a scene was loaded, and the extra frame is not counted
			// against N.
			GameObject first = Engine.objects[0];
			Engine.Frame ();
			if (Engine.objects[0] != first) {
				Engine.Frame (); // a scene loaded during the frame has its first frame too
			}
		}
	}

	/// <summary>
	/// Each active object is printed with its position to at most two decimals, for example "
	/// coin1 (3.5, -1)", followed by its z turn if that is not zero and its Text in quotes.
	/// </summary>
	static void Show () {
		Console.WriteLine ("== " + Application.loadedLevelName + (Engine.quitting ? " (quit)" : ""));
		foreach (GameObject o in Engine.objects.Where (o => o.activeSelf)) {
			Transform t = o.transform;
			Text text = o.GetComponent<Text> ();
			Console.WriteLine ("  {0} ({1:0.##}, {2:0.##}){3}{4}", o.name, t.position.x, t.position.y,
				t.eulerAngles.z != 0 ? string.Format (" turned {0:0.#}", t.eulerAngles.z) : "", text != null ? " \"" + text.text + "\"" : "");
		}
	}
}
