using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out a scene's objects as the engine's inspector would, and keeps the scene's UI buttons: each calls the
/// script handler that it is wired to while it is active and its canvas takes input.
/// </summary>
public static class Kit
{
	public static readonly List<UiButton> buttons = new List<UiButton>();

	/// <summary>
	/// A new scene: no buttons yet, and its camera at (0, 0, -10).
	/// </summary>
	public static GameObject Begin(float orthographicSize)
	{
		buttons.Clear();
		GameObject camera = Obj("Main Camera", null, 0f, 0f, -10f);
		camera.AddComponent<Camera>().orthographicSize = orthographicSize;
		return camera;
	}

	public static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, float z = 0f, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null)
		{
			gameObject.transform.parent = parent.transform;
		}
		gameObject.transform.localPosition = new Vector3(x, y, z);
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// A clickable box; a name that holds "btn" also gets the button's animation.
	/// </summary>
	public static GameObject Collider(string name, GameObject parent, float x, float y, float z = 0f, float width = 1.6f, float height = 1.6f, bool active = true)
	{
		GameObject gameObject = Obj(name, parent, x, y, z, active);
		gameObject.AddComponent<BoxCollider>().size = new Vector3(width, height, 0.2f);
		if (name.Contains("btn"))
		{
			gameObject.AddComponent<Animation>().AddClip("DugmeAnim");
		}
		return gameObject;
	}

	/// <summary>
	/// A button that drops down with the settings: an Animator and the button's animation.
	/// </summary>
	public static GameObject Animated(string name, GameObject parent, float x, float y)
	{
		GameObject gameObject = Obj(name, parent, x, y);
		gameObject.AddComponent<Animator>();
		gameObject.AddComponent<Animation>().AddClip("DugmeAnim");
		return gameObject;
	}

	public static AudioSource Audio(GameObject gameObject, string clip, float length)
	{
		AudioSource source = gameObject.AddComponent<AudioSource>();
		source.clip = new AudioClip(clip, length);
		return source;
	}

	public static T Part<T>(string name, GameObject parent, bool active = true) where T : Component, new()
	{
		return Obj(name, parent, 0f, 0f, 0f, active).AddComponent<T>();
	}

	public static void Button(string key, GameObject gameObject, Action handler, GraphicRaycaster canvas = null)
	{
		buttons.Add(new UiButton(key, gameObject, handler, canvas));
	}
}

public sealed record UiButton(string key, GameObject gameObject, Action handler, GraphicRaycaster canvas)
{
	public bool Reachable
	{
		get { return this.gameObject.activeInHierarchy && (this.canvas == null || this.canvas.enabled); }
	}
}
