// The host's side of the stand-in engine (not Unity API): what the engine and the player do around the
// game's scripts. It runs frames, feeds input, presses objects, reports what physics would, carries out
// level loads, prints what the engine and the stand-ins print, and resets everything for a test.
// example/ and tests/ drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Stubs
{
	public static class Host
	{
		internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static int frame;

		/// <summary>
		/// Every line printed since the last reset.
		/// </summary>
		public static readonly List<string> Printed = new List<string>();

		internal static void Print(string line)
		{
			Printed.Add(line);
			Console.WriteLine(line);
		}

		internal static void Fail(Exception e) => Debug.LogError(e.GetType().Name + " in " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ": " + e.Message);

		/// <summary>
		/// Every object of the scene, active or not, in the order it was made.
		/// </summary>
		public static IEnumerable<GameObject> Objects => GameObject.all.ToArray();

		public static Component[] Components(GameObject gameObject) => gameObject.components.ToArray();

		public static GameObject Find(string name) => GameObject.all.FirstOrDefault(g => g.name == name);

		public static IDictionary<string, object> Prefs => PlayerPrefs.values;

		/// <summary>
		/// What the last frame's OnGUI drew.
		/// </summary>
		public static IList<string> Drawn => GUI.drawn;

		/// <summary>
		/// Back to how the engine and every stand-in start: no objects, no PlayerPrefs, time 0,
		/// nothing bought, no ad ready.
		/// </summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			PlayerPrefs.values.Clear();
			invokes.Clear();
			coroutines.Clear();
			Printed.Clear();
			GUI.drawn.Clear();
			frame = 0;
			Time.now = 0;
			Time.timeScale = 1;
			SetScreen(1280, 720);
			Input.Reset();
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Application.pending = null;
			iTween.Reset();
			LeanTween.Reset();
			GoogleIABManager.Reset();
			AdMobAndroid.Reset();
			Advertisement.Reset();
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>
		/// Runs frames of 1/60 s for that long.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Frame();
		}

		static void Frame()
		{
			Input.NextFrame();
			frame++;
			Time.now += Time.deltaTime;
			foreach (MonoBehaviour script in Live())
				if (!script.started && script.enabled)
				{
					script.started = true;
					script.Send("Start");
				}
			foreach (MonoBehaviour script in Live())
				if (script.started && script.enabled)
					script.Send("Update");
			foreach (var due in invokes.Where(i => i.at <= Time.now + 1e-6).OrderBy(i => i.at).ToArray())
			{
				invokes.Remove(due);
				if (!due.owner.gameObject.destroyed && !due.owner.Send(due.method))
					Debug.LogError("Trying to Invoke method: " + due.owner.GetType().Name + "." + due.method + " couldn't be called.");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.frame < frame && coroutine.owner.gameObject.activeInHierarchy && Ready(coroutine))
					Step(coroutine);
				if (coroutine.done || !coroutine.owner.gameObject.activeInHierarchy || coroutine.owner.gameObject.destroyed)
					coroutines.Remove(coroutine);
			}
			iTween.Step();
			LeanTween.Step();
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in Live())
				if (script.started && script.enabled)
					script.Send("OnGUI");
			if (Application.pending != null)
				Unload();
		}

		static MonoBehaviour[] Live() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.scripts).ToArray();

		/// <summary>
		/// Every object that DontDestroyOnLoad does not keep is disabled and removed.
		/// </summary>
		static void Unload()
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
				if (!gameObject.kept)
				{
					if (gameObject.activeInHierarchy)
						gameObject.Switch(false);
					gameObject.destroyed = true;
					GameObject.all.Remove(gameObject);
				}
			Application.loadedLevelName = Application.pending;
			Application.pending = null;
		}

		internal static Coroutine Begin(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			Step(coroutine);
			if (!coroutine.done)
				coroutines.Add(coroutine);
			return coroutine;
		}

		static void Step(Coroutine coroutine)
		{
			coroutine.frame = frame;
			try
			{
				coroutine.done = !coroutine.routine.MoveNext();
				coroutine.wait = coroutine.done ? null : coroutine.routine.Current;
				if (coroutine.wait is WaitForSeconds)
					coroutine.resumeAt = Time.now + ((WaitForSeconds)coroutine.wait).seconds;
			}
			catch (Exception e)
			{
				Fail(e);
				coroutine.done = true;
			}
		}

		/// <summary>
		/// A download is waited for here, so that it is done by the next frame.
		/// </summary>
		static bool Ready(Coroutine coroutine)
		{
			switch (coroutine.wait)
			{
				case WaitForSeconds _:
					return Time.now >= coroutine.resumeAt - 1e-6;
				case WWW download:
					download.done.Wait(TimeSpan.FromSeconds(30));
					return true;
				case Coroutine inner:
					return inner.done;
				default:
					return true;
			}
		}

		public static void Touch(TouchPhase phase, float dx, float dy) => Input.nextTouches.Add(new UnityEngine.Touch { phase = phase, deltaPosition = new Vector2(dx, dy) });

		/// <summary>
		/// A mouse press at that pixel (counted from the bottom left) in the next frame.
		/// </summary>
		public static void Mouse(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.nextPress = true;
		}

		public static void Drag(float dx)
		{
			Input.nextHeld = true;
			Input.nextAxis = dx;
		}

		public static void Key(KeyCode key) => Input.nextKey = key;

		public static void Tilt(float x, float y, float z) => Input.acceleration = new Vector3(x, y, z);

		/// <summary>
		/// A press on the object: its scripts' OnMouseDown.
		/// </summary>
		public static void Click(GameObject target)
		{
			if (target.activeInHierarchy)
				foreach (MonoBehaviour script in target.scripts)
					if (script.enabled)
						script.Send("OnMouseDown");
		}

		/// <summary>
		/// As physics reports two colliders meeting: nothing when either is disabled.
		/// </summary>
		public static void Trigger(GameObject target, GameObject other)
		{
			if (Touching(target, other))
				foreach (MonoBehaviour script in target.scripts)
					script.Send("OnTriggerEnter", other.collider);
		}

		public static void Collide(GameObject target, GameObject other, bool enter)
		{
			if (Touching(target, other))
				foreach (MonoBehaviour script in target.scripts)
					script.Send(enter ? "OnCollisionEnter" : "OnCollisionExit", new Collision(other));
		}

		static bool Touching(GameObject target, GameObject other)
		{
			if (other.collider == null)
				Debug.LogError(other.name + " has no Collider");
			return target.activeInHierarchy && other.activeInHierarchy && other.collider != null && other.collider.enabled
				&& (target.collider == null || target.collider.enabled);
		}
	}
}
