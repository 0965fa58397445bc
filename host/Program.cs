// The start: runs the game from the main menu and passes on the player's commands, one a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	const string Usage = "commands: click OBJECT METHOD [ARG], slide OBJECT VALUE, look DX DY, wait SECONDS, show, prefs KEY, load SCENE, quit";

	/// <summary>
	/// Scenes must be registered before the first load, because loading looks scenes up by name.
	/// The main menu goes through Command so it gets the same frames as a typed load.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Command("load MainMenu");
		Console.WriteLine(Usage);
		string line;
		// The loop ends at end of input, on a bare quit line, or once a command has made the game
		// call Application.Quit. That flag is tested before the next line is read.
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			// A bad command only prints its error and the loop goes on. Too few words throw
			// IndexOutOfRangeException, a malformed number throws FormatException, and an unknown
			// object throws the ArgumentException from Find.
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + e.Message);
			}
		}
	}

	/// One player's command. A frame passes before it, as a player answers what is on screen, and one after a press.
	public static void Command(string line)
	{
		// A double-quoted run counts as one word with its quotes stripped, so click "Level 1"
		// OnClick splits into click, Level 1 and OnClick. A blank line gives no words, and then no
		// frame passes.
		string[] words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		if (words.Length == 0)
		{
			return;
		}
		EngineHost.Step(0);
		switch (words[0])
		{
			case "click":
				GameObject pressed = Find(words[1]);
				// A disabled collider blocks the press, so the method is not called and no second
				// frame is stepped.
				if (Locked(pressed))
				{
					Console.WriteLine(words[1] + " can't be pressed: its collider is off");
					break;
				}
				// The optional fourth word is the only argument; without it the method receives
				// null.
				pressed.SendMessage(words[2], words.Length > 3 ? words[3] : null);
				EngineHost.Step(0);
				break;
			case "slide":
				// The value is set directly, with no frame in between; the frame after lets
				// scripts react to it.
				Find(words[1]).GetComponent<UISlider>().value = Number(words[2]);
				EngineHost.Step(0);
				break;
			case "look":
				EngineHost.SetAxis("Mouse X", Number(words[1]));
				EngineHost.SetAxis("Mouse Y", Number(words[2]));
				// This steps FrameTime rather than 0, so the axis values act over one real frame.
				EngineHost.Step(EngineHost.FrameTime);
				break;
			case "wait":
				EngineHost.Step(Number(words[1]));
				break;
			case "show":
				// The cast to object tests the reference itself, not Unity's overloaded equality,
				// so only true roots start a tree.
				foreach (GameObject go in EngineHost.Objects.Where(go => (object)go.transform.parent == null))
				{
					Show(go.transform, "");
				}
				break;
			case "prefs":
				// The string is read first with a null default, since GetString returns that
				// default when the key holds an int. For example, Coins saved with SetInt as 5000
				// prints 5000.
				Console.WriteLine(PlayerPrefs.HasKey(words[1]) ? PlayerPrefs.GetString(words[1], null) ?? PlayerPrefs.GetInt(words[1]).ToString() : "(unset)");
				break;
			case "load":
				// LoadLevel only records the pending index, so frames must pass before the new
				// scene is live; two empty ones are stepped.
				Application.LoadLevel(words[1]);
				EngineHost.Step(0);
				EngineHost.Step(0);
				break;
			default:
				Console.WriteLine(Usage);
				break;
		}
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		// This is a reference test, as in show, so an unknown name fails here with a readable
		// message.
		if ((object)go == null)
		{
			throw new ArgumentException("no live object named " + name);
		}
		return go;
	}

	static float Number(string word)
	{
		// The invariant culture keeps 0.5 read as one half whatever the system locale is.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// A button NGUI won't press: its own BoxCollider is off.
	static bool Locked(GameObject go)
	{
		// An object with no BoxCollider counts as pressable.
		return go.GetComponent<BoxCollider>() != null && !go.GetComponent<BoxCollider>().enabled;
	}

	/// A vector as the stand-in's Vector3 writes it, in the invariant culture.
	static string Text(Vector3 v)
	{
		// The 0.## format drops trailing zeros and rounds to two places, so (1.5, 0, 2.257) prints
		// as (1.5, 0, 2.26).
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}

	static void Show(Transform t, string indent)
	{
		GameObject go = t.gameObject;
		string line = indent + go.name + (go.activeSelf ? "" : " (inactive)");
		if (go.GetComponent<UILabel>() != null)
		{
			line += " text=\"" + go.GetComponent<UILabel>().text + "\"";
		}
		if (go.GetComponent<UISlider>() != null)
		{
			line += " value=" + go.GetComponent<UISlider>().value.ToString(CultureInfo.InvariantCulture);
		}
		if (go.GetComponent<UITexture>() != null)
		{
			line += " texture=" + go.GetComponent<UITexture>().mainTexture;
		}
		// Comparing the text means an offset under 0.005 on every axis counts as the origin and is
		// not printed.
		if (Text(t.localPosition) != "(0, 0, 0)")
		{
			line += " position=" + Text(t.localPosition);
		}
		Quaternion rotation = t.localRotation;
		// Only the identity rotation has x, y and z all zero, so angles appear for any real turn
		// and w need not be checked.
		if (rotation.x != 0 || rotation.y != 0 || rotation.z != 0)
		{
			line += " angles=" + Text(t.localEulerAngles);
		}
		if (go.GetComponent<Camera>() != null)
		{
			line += " fov=" + go.GetComponent<Camera>().fieldOfView.ToString(CultureInfo.InvariantCulture);
		}
		if (go.GetComponent<UIPanel>() != null)
		{
			line += " alpha=" + go.GetComponent<UIPanel>().alpha.ToString(CultureInfo.InvariantCulture);
		}
		if (go.GetComponent<UISprite>() != null && go.GetComponent<UISprite>().spriteName != "")
		{
			line += " sprite=" + go.GetComponent<UISprite>().spriteName;
		}
		if (Locked(go))
		{
			line += " collider off";
		}
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
		{
			// The one-shots figure counts every PlayOneShot the source has recorded.
			line += (audio.isPlaying ? " playing" : "") + (audio.oneShots.Count > 0 ? " one-shots=" + audio.oneShots.Count : "");
		}
		if (go.GetComponent<Animation>() != null && go.GetComponent<Animation>().playing != null)
		{
			line += " clip=" + go.GetComponent<Animation>().playing;
		}
		Console.WriteLine(line);
		// Each level of depth adds two spaces of indent.
		for (int i = 0; i < t.childCount; i++)
		{
			Show(t.GetChild(i), indent + "  ");
		}
	}
}
