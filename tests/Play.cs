using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game the way the example does: its scene layout, its typed commands, its frames.
static class Play {
	// A fresh scene, its first frame run.
	public static void Open(string scene, int seed = 1) {
		Console.SetError(TextWriter.Null);
		UnityEngine.Random.InitState(seed);
		Scenes.Open(scene);
		Application.Run(0);
	}

	public static void Do(params string[] commands) {
		foreach (string command in commands)
			Program.Run(command);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static jinglingyidong K { get { return Find("kongzhi").GetComponent<jinglingyidong>(); } }
	public static youUI UI { get { return Find("Canvas").GetComponent<youUI>(); } }

	// The object's forward points at the target.
	public static void Faces(Transform target, Transform from) {
		Vector3 to = target.position - from.position;
		Assert.Equal(0, (from.rotation * Vector3.forward - to / to.magnitude).magnitude, 3);
	}
}
