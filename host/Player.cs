/*
 * Drives a built scene from text commands: Run splits a line, picks a handler by its first word
 * and turns the arguments into touches, key presses or direct calls of the handlers kept in
 * Kit.buttons. Each touch set or key state is held for one engine frame, gestures spread their
 * motion over moveFrames frames, and most commands step one more frame after their last input
 * before printing the result. Colliders are searched under Engine.Roots and placed on screen
 * through Camera.main. The show and prefs commands only read the scene or the save file, and bad
 * arguments end in a usage line instead of stopping the command loop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Takes the player's typed commands: each one feeds the input that it stands for, runs the frames it needs and
/// prints what it did.
/// </summary>
public sealed class Player
{
	/// <summary>
	/// Steps in each drag, pinch and scroll gesture, between its Began and Ended frames.
	/// </summary>
	private const int moveFrames = 10;

	public void Run(string line)
	{
		// Blank lines and lines starting with "#" are skipped without being echoed.
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
		{
			return;
		}
		Console.WriteLine("> " + line);
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The line after the command word with its inner spaces kept, for arguments that can hold
		// spaces, such as button keys like "Lokalizacija local_en" or paths like
		// "Canvas/Panel/Scroll View/Scrollbar".
		string rest = line.Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				case "wait":
					// Seconds become frames at 30 per second: "wait 1.5" steps 45 frames.
					this.Frames((int)Math.Round(Number(words[1]) * 30f));
					break;
				case "click":
					this.Click(words[1]);
					break;
				case "press":
					this.Press(rest);
					break;
				case "key":
					this.Key(words[1]);
					break;
				case "drag":
					this.Drag(words[1], Number(words[2]), Number(words[3]));
					break;
				case "pinch":
					this.Pinch(words[1], Number(words[2]), Number(words[3]));
					break;
				case "scroll":
					// The path is everything before the last space and the value is the last word.
					// A lone argument makes LastIndexOf return -1, and the
					// ArgumentOutOfRangeException from Substring is caught below as an
					// ArgumentException.
					this.Scroll(rest.Substring(0, rest.LastIndexOf(' ')), Number(words[words.Length - 1]));
					break;
				case "pause":
				case "resume":
					// The same call serves both words: true for "pause", false for "resume"; one
					// frame is then stepped.
					Engine.Pause(words[0] == "pause");
					this.Frames(1);
					break;
				case "show":
					this.Show(rest);
					break;
				case "prefs":
					this.Prefs();
					break;
				case "quit":
					Application.Quit();
					break;
				default:
					Console.WriteLine("unknown command: " + words[0]);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("usage: " + words[0] + " needs other arguments");
		}
	}

	private static float Number(string text)
	{
		// Invariant culture, so "0.5" parses the same whatever the machine's locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	public void Frames(int count)
	{
		// Stops early once Engine.quitting is set, so a long wait cannot outlast a quit.
		for (int i = 0; i < count && !Engine.quitting; i++)
		{
			Engine.Step();
		}
	}

	private void Touch(params UnityEngine.Touch[] touches)
	{
		// All the touches of one frame are set together, then exactly that frame is stepped.
		Input.SetTouches(touches);
		this.Frames(1);
	}

	/// <summary>
	/// The screen point of the active collider of that name; a warning when another collider lies over it.
	/// </summary>
	private static Vector3? Point(string name)
	{
		// The first enabled box with that name, in the order of Engine.Roots and then
		// GetComponentsInChildren; only the collider's own enabled flag is tested here.
		BoxCollider box = Engine.Roots.SelectMany(root => root.GetComponentsInChildren<BoxCollider>()).FirstOrDefault(b => b.enabled && b.name == name);
		if (box == null)
		{
			Console.WriteLine("no active collider " + name);
			return null;
		}
		Vector3 point = Camera.main.WorldToScreenPoint(box.worldCenter);
		// Depth is dropped, leaving just the pixel position.
		point = new Vector3(point.x, point.y, 0f);
		RaycastHit hit;
		// The ray starts from the screen point shifted along z by the fixed offset and reaches 30
		// units. When its first hit has another name the warning is printed, yet the point is
		// still returned and the gesture still goes ahead.
		if (Physics.Raycast(Camera.main.ScreenPointToRay(point + Vector3.forward * 4.71f), out hit, 30f) && hit.transform.name != name)
		{
			Console.WriteLine(name + " lies under " + hit.transform.name);
		}
		return point;
	}

	public void Click(string name)
	{
		Vector3? point = Point(name);
		if (point != null)
		{
			// Began and Ended come in separate frames, and a third frame follows, so a click takes
			// three frames.
			this.Touch(new UnityEngine.Touch(TouchPhase.Began, point.Value));
			this.Touch(new UnityEngine.Touch(TouchPhase.Ended, point.Value));
			this.Frames(1);
		}
	}

	public void Press(string key)
	{
		// One key can be registered more than once (ScenaMain wires "btnBuyAll" twice), so every
		// match is gathered and the first reachable one in registration order wins.
		List<UiButton> wired = Kit.buttons.Where(button => button.key == key).ToList();
		UiButton button = wired.FirstOrDefault(b => b.Reachable);
		if (button == null)
		{
			// Tells apart a key this scene never registered from one whose object or canvas is
			// off.
			Console.WriteLine(wired.Count == 0 ? "no button " + key + " in this scene" : key + " is not reachable now");
			return;
		}
		// The handler is called directly, with no touch, so colliders and raycasts play no part in
		// a press.
		button.handler();
		this.Frames(1);
	}

	public void Key(string name)
	{
		// The name must match a KeyCode member exactly; a wrong name throws ArgumentException,
		// which Run reports as usage.
		KeyCode key = Enum.Parse<KeyCode>(name);
		Input.SetKey(key, true);
		this.Frames(1);
		Input.SetKey(key, false);
		this.Frames(1);
	}

	public void Drag(string name, float dx, float dy)
	{
		Vector3? start = Point(name);
		if (start == null)
		{
			return;
		}
		Vector2 from = start.Value;
		this.Touch(new UnityEngine.Touch(TouchPhase.Began, from));
		// Moves in equal steps: with dx 100, step 5 is at from.x + 50 and step 10 at from.x + 100;
		// with the Began, Ended and final frames a drag takes 13 frames.
		for (int i = 1; i <= moveFrames; i++)
		{
			this.Touch(new UnityEngine.Touch(TouchPhase.Moved, new Vector2(from.x + dx * i / moveFrames, from.y + dy * i / moveFrames)));
		}
		this.Touch(new UnityEngine.Touch(TouchPhase.Ended, new Vector2(from.x + dx, from.y + dy)));
		this.Frames(1);
		// Prints the world position of the first object found by that name after the drag.
		Console.WriteLine(name + " at " + GameObject.Find(name).transform.position);
	}

	/// <summary>
	/// Two fingers 120 pixels apart across the collider's middle; the second one moves away (or closer) by the
	/// factor and turns about the first by the degrees.
	/// </summary>
	public void Pinch(string name, float factor, float degrees)
	{
		Vector3? middle = Point(name);
		if (middle == null)
		{
			return;
		}
		// The fingers start 60 pixels left and right of the collider's screen point, so the second
		// begins at angle 0 from the first.
		Vector2 first = new Vector2(middle.Value.x - 60f, middle.Value.y);
		Vector2 second = new Vector2(middle.Value.x + 60f, middle.Value.y);
		this.Touch(new UnityEngine.Touch(TouchPhase.Began, first), new UnityEngine.Touch(TouchPhase.Began, second));
		for (int i = 1; i <= moveFrames; i++)
		{
			// Length and angle grow linearly to 120 × factor and the full angle. With factor 2 and
			// 90 degrees, step 5 gives length 180 at 45°, step 10 gives 240 at 90°.
			float length = 120f * (1f + (factor - 1f) * i / moveFrames);
			float angle = degrees * i / moveFrames * Mathf.PI / 180f;
			second = new Vector2(first.x + length * Mathf.Cos(angle), first.y + length * Mathf.Sin(angle));
			// The first finger stays Stationary at its start point; only the second moves.
			this.Touch(new UnityEngine.Touch(TouchPhase.Stationary, first), new UnityEngine.Touch(TouchPhase.Moved, second));
		}
		this.Touch(new UnityEngine.Touch(TouchPhase.Ended, first), new UnityEngine.Touch(TouchPhase.Ended, second));
		this.Frames(1);
		Transform moved = GameObject.Find(name).transform;
		Console.WriteLine(name + " scale " + moved.localScale + ", rotation " + moved.rotation.eulerAngles.z.ToString("0.0", CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// A finger put down on the scrollbar swipes it to the value over some frames and is lifted.
	/// </summary>
	public void Scroll(string path, float value)
	{
		GameObject found = GameObject.Find(path);
		Scrollbar scrollbar = found == null ? null : found.GetComponent<Scrollbar>();
		if (scrollbar == null)
		{
			Console.WriteLine("no active scrollbar " + path);
			return;
		}
		// The finger sits on the scrollbar's own screen point and never moves; the value itself is
		// set directly on each step.
		Vector3 world = Camera.main.WorldToScreenPoint(scrollbar.transform.position);
		Vector2 point = new Vector2(world.x, world.y);
		float start = scrollbar.value;
		this.Touch(new UnityEngine.Touch(TouchPhase.Began, point));
		for (int i = 1; i <= moveFrames; i++)
		{
			// Linear from the starting value: from 0 to 1, step 3 sets 0.3.
			scrollbar.value = start + (value - start) * i / moveFrames;
			this.Touch(new UnityEngine.Touch(TouchPhase.Moved, point));
		}
		this.Touch(new UnityEngine.Touch(TouchPhase.Ended, point));
		this.Frames(1);
		Console.WriteLine(path + " value " + scrollbar.value.ToString("0.00", CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// The object at the path, active or not: where it is, and the state of its parts.
	/// </summary>
	public void Show(string path)
	{
		GameObject found = Lookup(path);
		if (found == null)
		{
			Console.WriteLine("no object " + path);
			return;
		}
		Transform t = found.transform;
		// "hidden by a parent" means the object's own flag is on but an ancestor is off;
		// "inactive" means its own flag is off.
		Console.WriteLine(path + ": " + (found.activeInHierarchy ? "active" : found.activeSelf ? "hidden by a parent" : "inactive")
			+ ", position " + t.position + ", scale " + t.localScale + ", rotation " + t.rotation.eulerAngles.z.ToString("0.0", CultureInfo.InvariantCulture));
		foreach (Component component in found.GetComponents<Component>())
		{
			string state = Describe(component);
			if (state != null)
			{
				Console.WriteLine("  " + state);
			}
		}
		if (t.childCount > 0)
		{
			// Only direct children, by name, in transform order.
			Console.WriteLine("  children: " + string.Join(", ", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name)));
		}
	}

	/// <summary>
	/// Finds an object by its path from a root, or by its name, active or not.
	/// </summary>
	public static GameObject Lookup(string path)
	{
		IEnumerable<GameObject> all = Engine.Roots.SelectMany(Tree);
		// A full path match is tried first, then the first object with that name in depth-first
		// order. Several objects share names (ScenaMain has two "Holder" and several "Text"), so
		// only a path picks a particular one.
		return all.FirstOrDefault(o => PathOf(o) == path) ?? all.FirstOrDefault(o => o.name == path);
	}

	/// <summary>
	/// Pre-order walk over transform children, so objects are reached whatever their active flags.
	/// </summary>
	private static IEnumerable<GameObject> Tree(GameObject gameObject)
	{
		yield return gameObject;
		for (int i = 0; i < gameObject.transform.childCount; i++)
		{
			foreach (GameObject child in Tree(gameObject.transform.GetChild(i).gameObject))
			{
				yield return child;
			}
		}
	}

	private static string PathOf(GameObject gameObject)
	{
		Transform parent = gameObject.transform.parent;
		// Joins names from the root down with "/", giving for example "Canvas/Panel/Scroll View".
		return parent == null ? gameObject.name : PathOf(parent.gameObject) + "/" + gameObject.name;
	}

	private static string On(bool enabled)
	{
		return enabled ? "on" : "off";
	}

	private static string Describe(Component component)
	{
		// Cases are tried top to bottom, so a type must come before any type it derives from, such
		// as SpriteRenderer before Renderer and all the named components before the MonoBehaviour
		// case that catches game scripts.
		switch (component)
		{
			case SpriteRenderer sprite:
				return "SpriteRenderer " + On(sprite.enabled) + ", sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name);
			case Renderer renderer:
				Texture texture = renderer.material.mainTexture;
				// The name and size are joined with a space, as in "name 64x64".
				return "Renderer, texture " + (texture == null ? "none" : (texture.name + " ").TrimStart() + texture.width + "x" + texture.height);
			case Image image:
				return "Image, sprite " + (image.sprite == null ? "none" : image.sprite.name);
			case Text text:
				return "Text \"" + text.text + "\"";
			case TextMesh mesh:
				return "TextMesh \"" + mesh.text + "\"";
			case AudioSource audio:
				// A playing source shows "playing" and its clip; a silent one shows "silent, clip"
				// and the clip.
				return "AudioSource " + On(audio.enabled) + (audio.isPlaying ? ", playing " : ", silent, clip ") + (audio.clip == null ? "none" : audio.clip.name)
					+ ", volume " + audio.volume.ToString("0.0", CultureInfo.InvariantCulture);
			case Animator animator:
				return "Animator " + On(animator.enabled) + ", trigger " + (animator.trigger ?? "none");
			case Animation animation:
				return "Animation " + On(animation.enabled) + ", played " + (animation.playing ?? "none");
			case BoxCollider box:
				return "BoxCollider " + On(box.enabled);
			case Scrollbar scrollbar:
				return "Scrollbar, value " + scrollbar.value.ToString("0.00", CultureInfo.InvariantCulture);
			case GraphicRaycaster raycaster:
				return "GraphicRaycaster " + On(raycaster.enabled);
			case ParticleSystem particles:
				return "ParticleSystem " + (particles.isPlaying ? "playing" : "stopped");
			case Camera camera:
				return "Camera, size " + camera.orthographicSize.ToString("0.0", CultureInfo.InvariantCulture);
			case MonoBehaviour script:
				return script.GetType().Name + (script.enabled ? string.Empty : " (disabled)");
			default:
				// Components with no case here, such as Transform, return null and Show prints
				// nothing for them.
				return null;
		}
	}

	public void Prefs()
	{
		// Read straight from prefs.txt under Application.persistentDataPath; a missing file prints
		// nothing.
		string file = Path.Combine(Application.persistentDataPath, "prefs.txt");
		foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
		{
			string[] parts = line.Split('\t');
			// Each line is split on tabs and its first and third fields are printed; a line with
			// fewer than three fields throws IndexOutOfRangeException, which Run reports as a
			// usage line.
			Console.WriteLine(parts[0] + " = " + parts[2]);
		}
	}
}
