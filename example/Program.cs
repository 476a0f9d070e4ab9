// The host's part of the engine: loads a scene, then reads one command a line from standard input,
// feeds it to the engine as a player's input and runs the frames; Debug.Log lines come out folded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static int Main (string[] args)
	{
		// Every Console write now goes through the folder, which holds the last line back, so the
		// host must call Flush before its output is complete.
		CollapsingConsole console = new CollapsingConsole (Console.Out);
		Console.SetOut (console);
		Scenes.Register ();
		// With no argument the game starts at MainMenu; an unknown scene gives exit code 1 after
		// flushing the line LoadLevel logged.
		if (!Engine.LoadLevel (args.Length > 0 ? args [0] : "MainMenu")) {
			console.Flush ();
			return 1;
		}
		// One frame runs before any command, so Start has run on the first scene's scripts.
		Engine.Frame ();
		string line;
		// Input ends the loop only at its end; each command's output is flushed before the next
		// line is read.
		while ((line = Console.In.ReadLine ()) != null) {
			Command (line);
			console.Flush ();
		}
		Engine.Broadcast ("OnApplicationQuit");
		console.Flush ();
		return 0;
	}

	/// <summary>
	/// One command of the host; one frame runs after each input command.
	/// </summary>
	public static void Command (string line)
	{
		List<string> words = Split (line);
		if (words.Count == 0) {
			Console.WriteLine ("empty command");
			return;
		}
		string verb = words [0];
		// The text after the verb, for example `"Play Now"` from `gui "Play Now"`, for commands
		// that take a whole name with spaces.
		string rest = line.Trim ().Substring (verb.Length).Trim ();
		// `mouse down 10 20` becomes the verb "mouse down", with its coordinates in words 2 and 3;
		// `mouse up` and `touch up` become their own verbs, while `mouse 10 20` stays "mouse".
		if ((verb == "mouse" || verb == "touch") && (rest == "up" || rest.StartsWith ("down ")))
			verb += " " + words [1];
		try {
			// Cases that return skip the frame at the end; only the input commands break out of
			// the switch and run one.
			switch (verb) {
			case "load":
				if (Engine.LoadLevel (rest))
					Engine.Frame ();
				return;
			case "wait":
				Engine.Wait (Number (words [1]));
				return;
			case "show":
				Show (Any (Unquote (rest)));
				return;
			case "platform":
				Application.platform = (RuntimePlatform)Enum.Parse (typeof (RuntimePlatform), words [1], true);
				return;
			case "key":
				KeyCode key;
				if (!Enum.TryParse (words [1], true, out key)) {
					Console.WriteLine ("unknown key " + words [1]);
					return;
				}
				Engine.PressKey (key);
				break;
			case "mouse down":
				Engine.MouseDown (Number (words [2]), Number (words [3]));
				break;
			case "mouse":
				Engine.MouseMove (Number (words [1]), Number (words [2]));
				break;
			case "mouse up":
				Engine.MouseUp ();
				break;
			case "touch":
				Engine.Touch (Number (words [1]), Number (words [2]));
				break;
			case "touch up":
				Engine.TouchUp ();
				break;
			case "send":
				Active (words [1]).SendMessage (words [2], words.Count > 3 ? words [3] : null);
				break;
			case "gui":
				Engine.ClickGui (Unquote (rest));
				break;
			case "slider":
				Engine.MoveSlider (Number (words [1]));
				break;
			case "trigger":
				// The phase is matched without case and rewritten in the capitalised form, so
				// "enter" calls OnTriggerEnter.
				string phase = new[] { "Enter", "Stay", "Exit" }.FirstOrDefault (p => p.Equals (words [2], StringComparison.OrdinalIgnoreCase));
				if (phase == null) {
					Console.WriteLine ("unknown trigger phase " + words [2]);
					return;
				}
				// The other party is always the active object named Trex; if it is missing,
				// NoObject ends the command.
				Engine.Trigger (Active (words [1]), Active ("Trex"), phase);
				break;
			case "pause":
				Engine.Broadcast ("OnApplicationPause", bool.Parse (words [1]));
				break;
			default:
				Console.WriteLine ("unknown command: " + line.Trim ());
				return;
			}
		} catch (ArgumentOutOfRangeException) {
			Console.WriteLine ("missing words in: " + line.Trim ());
			return;
		} catch (Exception e) when (e is NoObject || e is FormatException || e is ArgumentException) {
			Console.WriteLine (e.Message);
			return;
		}
		// The input was stored in Engine, so the scripts see it during this frame's Update.
		Engine.Frame ();
	}

	class NoObject : Exception {
		public NoObject (string message) : base (message) {}
	}

	static GameObject Active (string name)
	{
		// Only active objects are found, so send and trigger fail on hidden ones.
		GameObject go = GameObject.Find (name);
		if (go == null)
			throw new NoObject ("no active object \"" + name + "\"");
		return go;
	}

	static GameObject Any (string name)
	{
		// Inactive objects are searched as well, so show also works on hidden dialogs.
		GameObject go = Scenes.Named (name);
		if (go == null)
			throw new NoObject ("no object \"" + name + "\"");
		return go;
	}

	/// <summary>
	/// One line: the name, then what a player would see of the object.
	/// </summary>
	static void Show (GameObject go)
	{
		Transform t = go.transform;
		StringBuilder s = new StringBuilder (go.name);
		s.Append (" active=" + go.activeInHierarchy);
		s.Append (string.Format (" pos=({0:0.00}, {1:0.00}, {2:0.00})", t.position.x, t.position.y, t.position.z));
		// Yaw in degrees from the forward vector's x and z: forward (0,0,1) gives 0 and (1,0,0)
		// gives 90.
		s.Append (" facing=" + Math.Round (Mathf.Rad2Deg * Math.Atan2 (t.forward.x, t.forward.z)));
		foreach (Component c in go.GetComponents<Component> ()) {
			if (c is Text)
				s.Append (" text=\"" + ((Text)c).text + "\"");
			if (c is GUIText)
				s.Append (" text=\"" + ((GUIText)c).text + "\"");
			if (c is Image) {
				Color k = ((Image)c).color;
				s.Append (string.Format (" color=({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00}) sprite={4}", k.r, k.g, k.b, k.a, Name (((Image)c).sprite)));
			}
			if (c is Animation)
				s.Append (" anim=" + (((Animation)c).playing ?? "none"));
			if (c is Animator)
				s.Append (" anim=" + (((Animator)c).state ?? "none") + " speed=" + ((Animator)c).speed);
			if (c is Scrollbar)
				s.Append (" size=" + ((Scrollbar)c).size);
			if (c is Button)
				s.Append (" interactable=" + ((Button)c).interactable);
			if (c is Renderer)
				s.Append (" material=" + Name (((Renderer)c).material));
			if (c is GUITexture) {
				Rect r = ((GUITexture)c).pixelInset;
				s.Append (string.Format (" inset=({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r.x, r.y, r.width, r.height));
			}
		}
		// The sound field only appears when the object has sources; it lists the clips of the ones
		// playing, or none.
		List<AudioSource> sources = go.GetComponents<AudioSource> ().ToList ();
		if (sources.Count > 0) {
			string playing = string.Join (",", sources.Where (a => a.isPlaying).Select (a => Name (a.clip)));
			s.Append (" sound=" + (playing == "" ? "none" : playing));
		}
		// Text, Image, Button and the other UI parts are Behaviours too, so they also appear here
		// with on or off.
		foreach (Behaviour b in go.GetComponents<Behaviour> ().Where (b => !(b is AudioSource)))
			s.Append (" " + b.GetType ().Name + "=" + (b.enabled ? "on" : "off"));
		Console.WriteLine (s);
	}

	static string Name (UnityEngine.Object asset)
	{
		return asset == null ? "none" : asset.name;
	}

	static float Number (string word)
	{
		// Invariant culture, so "0.5" parses the same under any locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static string Unquote (string text)
	{
		// Only a matching pair of outer quotes is removed; a lone quote is left as it is.
		return text.Length > 1 && text [0] == '"' && text [text.Length - 1] == '"' ? text.Substring (1, text.Length - 2) : text;
	}

	/// <summary>
	/// Words split at spaces; "double quotes" keep a name with spaces in one word.
	/// </summary>
	static List<string> Split (string line)
	{
		List<string> words = new List<string> ();
		StringBuilder word = null;
		bool quoted = false;
		// Quotes toggle the mode and are dropped; repeated spaces make no empty words, so `show
		// "Main Menu"` gives show and Main Menu.
		foreach (char ch in line.Trim ()) {
			if (ch == '"')
				quoted = !quoted;
			else if (ch == ' ' && !quoted) {
				if (word != null)
					words.Add (word.ToString ());
				word = null;
			} else
				(word = word ?? new StringBuilder ()).Append (ch);
		}
		if (word != null)
			words.Add (word.ToString ());
		return words;
	}
}

/// <summary>
/// Folds a run of identical lines into one with a count, as the engine's console does with Collapse.
/// </summary>
public class CollapsingConsole : TextWriter {
	readonly TextWriter output;
	/// <summary>
	/// Holds the characters of the line being written until its newline arrives.
	/// </summary>
	readonly StringBuilder line = new StringBuilder ();
	/// <summary>
	/// The line held back, and how many times it came in a row.
	/// </summary>
	string last;
	int count;

	public CollapsingConsole (TextWriter output)
	{
		this.output = output;
	}

	public override Encoding Encoding { get { return output.Encoding; } }

	/// <summary>
	/// TextWriter's other Write overloads end up in this one, so folding sees every character.
	/// </summary>
	public override void Write (char value)
	{
		// Dropping carriage returns makes \r\n and \n lines compare equal.
		if (value == '\r')
			return;
		if (value != '\n') {
			line.Append (value);
			return;
		}
		string text = line.ToString ();
		line.Clear ();
		// A repeat only raises the count: three lines "a" then "b" print "a (x3)" and then hold
		// "b".
		if (text == last) {
			count++;
			return;
		}
		Flush ();
		last = text;
		count = 1;
	}

	/// <summary>Writes the run of lines held back.</summary>
	public override void Flush ()
	{
		// A partial line still in the buffer is not written here.
		if (last != null)
			output.WriteLine (count > 1 ? last + " (x" + count + ")" : last);
		// With nothing held, a following line identical to the one just written starts a new run.
		last = null;
		output.Flush ();
	}
}
