using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's commands, as a player types them, and keeps what it printed.
/// </summary>
static class Play {
	static StringWriter output;

	static Play ()
	{
		Scenes.Register ();
	}

	/// <summary>A fresh run of the program: saved values cleared, then the scene loaded.</summary>
	public static string Start (string scene, params string[] commands)
	{
		output = new StringWriter ();
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.LinuxPlayer;
		return Do (new[] { "load " + scene }) + Do (commands);
	}

	public static string Do (params string[] commands)
	{
		return Capture (() => {
			foreach (string command in commands)
				Program.Command (command);
		});
	}

	public static string Capture (Action action)
	{
		int from = output.GetStringBuilder ().Length;
		action ();
		return output.ToString ().Substring (from);
	}

	public static int Count (string text, string line)
	{
		return text.Split ('\n').Count (l => l.TrimEnd () == line);
	}

	public static string Show (string name)
	{
		return Do ("show \"" + name + "\"").Trim ();
	}
}
