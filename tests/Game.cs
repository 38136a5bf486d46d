using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts a scene as the example does, on a fresh save folder holding the given files (name, content, …).
static class Game {
	/// <summary>
	/// Each call gets a new temporary save folder, so files never leak between tests or between two
	/// Opens in one test.
	/// </summary>
	public static void Open (string scene, params string[] files) {
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		// files holds pairs of name and content; an odd count throws on the missing content.
		for (int i = 0; i < files.Length; i += 2) {
			File.WriteAllText (Save (files[i]), files[i + 1]);
		}
		Program.Start (scene);
	}

	/// <summary>
	/// Loads the scene and runs one frame, the same as Program.Start but without resetting the
	/// engine.
	/// </summary>
	public static void Load (string scene) {
		Application.LoadLevel (scene);
		Engine.Frame ();
	}

	public static string Save (string file) {
		return Path.Combine (Application.persistentDataPath, file);
	}

	/// <summary>
	/// Find sees only active objects, so a hidden or destroyed name throws here.
	/// </summary>
	public static Vector3 At (string name) {
		return GameObject.Find (name).transform.position;
	}

	public static string Shown (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}
}
