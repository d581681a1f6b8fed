// Stand-in for the Unity engine's components and assets: Camera, GUILayer, GUIElement, GUITexture,
// GUIText, the immediate GUI (GUI, GUIStyle), AudioSource, Animation, Rigidbody, Collider, Collision,
// the blank assets (Texture, Font, AudioClip, AnimationClip), WaitForSeconds, SerializeField and
// WWW. Nothing is drawn or heard: each keeps the state the game sets, for the host to show.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Font : Object { }

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class Camera : Behaviour
	{
		/// <summary>
		/// The Camera of the first active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in GameObject.all)
					if (gameObject.activeInHierarchy && gameObject.tag == "MainCamera")
						return gameObject.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class GUILayer : Behaviour
	{
		/// <summary>
		/// The enabled GUITexture of an active object under that point, the nearest (highest z) when
		/// several are; else null.
		/// </summary>
		public GUIElement HitTest(Vector3 screenPosition)
		{
			GUITexture hit = null;
			foreach (GameObject gameObject in GameObject.all)
			{
				GUITexture texture = gameObject.guiTexture;
				if (gameObject.activeInHierarchy && texture != null && texture.enabled && texture.GetScreenRect().Contains(screenPosition)
					&& (hit == null || gameObject.transform.position.z > hit.transform.position.z))
					hit = texture;
			}
			return hit;
		}
	}

	public class GUIElement : Behaviour
	{
		public Color color = Color.white;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// pixelInset placed at the position, read as a fraction of the screen.
		/// </summary>
		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
	}

	public enum ScaleMode { StretchToFill }

	public class RectOffset
	{
		public int left, right, top, bottom;

		public RectOffset(int left, int right, int top, int bottom)
		{
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public RectOffset padding;
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>
	/// Records what each frame's OnGUI draws (Stubs.Host.Drawn); GUI rects count y from the top.
	/// </summary>
	public static class GUI
	{
		internal static readonly List<string> drawn = new List<string>();

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => drawn.Add("texture " + image + " " + position);

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add("label " + text + " " + position);

		/// <summary>
		/// True when this frame's mouse press lies in the rect.
		/// </summary>
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			drawn.Add("button " + image + " " + position);
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	/// <summary>
	/// Keeps the name of the clip now playing.
	/// </summary>
	public class Animation : Behaviour
	{
		public string playing;

		public void Play(string animation) => playing = animation;

		public void CrossFade(string animation, float fadeLength) => playing = animation;
	}

	/// <summary>
	/// Mass 1: a force changes the velocity by force times the frame's time.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;

		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		internal Collision(GameObject other) => gameObject = other;

		public GameObject gameObject { get; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	/// <summary>
	/// Fetches the URL over HTTP at once (through the http_proxy setting when there is one); a
	/// coroutine that yields it resumes when it is done.
	/// </summary>
	public class WWW
	{
		internal readonly Task done;

		public WWW(string url) => done = Fetch(url);

		public string text { get; private set; } = "";
		public string error { get; private set; }

		async Task Fetch(string url)
		{
			try
			{
				using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
				using HttpResponseMessage response = await client.GetAsync(url);
				text = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}
}
