// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Host: what Unity's player does around the scripts. The host program (or a test) drives it: it runs
// the player loop frame by frame, sets keys, mouse and typed text, and reads what was drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		// one GUI.Label call
		public struct Label {
			public Rect rect;
			public string text;
			public Color color;
			public int fontSize;
		}

		private struct PendingDestroy {
			public Object obj;
			public double due;
		}

		internal static readonly object lock_ = new object();

		private static readonly List<GameObject> objects_ = new List<GameObject>();
		private static readonly List<PendingDestroy> destroys_ = new List<PendingDestroy>();
		private static readonly Dictionary<string, MethodInfo> messages_ = new Dictionary<string, MethodInfo>();
		private static readonly HashSet<KeyCode> keys_ = new HashSet<KeyCode>();
		private static bool mouse_;
		private static Vector3 mousePosition_;
		private static string typed_ = "";
		private static readonly List<Label> labels_ = new List<Label>();
		private static readonly List<string> urls_ = new List<string>();
		private static int meshDraws_;
		private static readonly HashSet<FilterMode> imageFilters_ = new HashSet<FilterMode>();
		private static int glTriangles_;
		internal static bool quitRequested_;

		private static string resourcesPath_ = Path.Combine(AppContext.BaseDirectory, "Resources");
		private static string dataPath_ = Path.Combine(AppContext.BaseDirectory, "PersistentData");

		// the Resources folder that Resources.Load reads
		public static string ResourcesPath { get { return resourcesPath_; } set { resourcesPath_ = value; } }

		// Application.persistentDataPath
		public static string DataPath { get { return dataPath_; } set { dataPath_ = value; } }

		// the GUI.Label calls of the last frame
		public static IList<Label> Labels { get { lock (lock_) { return labels_.ToArray(); } } }

		// DrawMeshNow calls and GL triangles since the last frame began
		public static int MeshDraws { get { lock (lock_) { return meshDraws_; } } }
		public static int GLTriangles { get { lock (lock_) { return glTriangles_; } } }

		// the filter modes of the images (Texture2D) drawn since the last frame began
		public static IList<FilterMode> ImageFilters { get { lock (lock_) { return imageFilters_.OrderBy(f => f).ToArray(); } } }

		// the audio sources playing now (paused ones count as not playing)
		public static IList<AudioSource> Sounds {
			get {
				lock (lock_) {
					return objects_.SelectMany(go => go.components_).OfType<AudioSource>().Where(a => a.isPlaying).ToArray();
				}
			}
		}

		// Application.OpenURL calls
		public static IList<string> OpenedUrls { get { lock (lock_) { return urls_.ToArray(); } } }

		// Application.Quit was called
		public static bool QuitRequested { get { return quitRequested_; } }

		// forgets every object, key, label and url, and starts the clock again (the paths stay)
		public static void Reset() {
			lock (lock_) {
				objects_.Clear();
				destroys_.Clear();
				keys_.Clear();
				mouse_ = false;
				mousePosition_ = new Vector3();
				typed_ = "";
				labels_.Clear();
				urls_.Clear();
				meshDraws_ = 0;
				imageFilters_.Clear();
				glTriangles_ = 0;
				quitRequested_ = false;
				Time.frameCount_ = 0;
				Input.held_ = new HashSet<KeyCode>();
				Input.down_ = new HashSet<KeyCode>();
				Input.mouseHeld_ = new bool[3];
				Input.mouseDown_ = new bool[3];
				Input.mousePosition_ = new Vector3();
				Input.inputString_ = "";
			}
			RenderTexture.active = null;
			Material.current = null;
			GL.Reset();
			Shader.Forget();
			Resources.Forget();
			Application.systemLanguage_ = SystemLanguage.Japanese;
		}

		// the key is held from the next frame on (or released)
		public static void SetKey(KeyCode key, bool down) {
			lock (lock_) {
				if (down) {
					keys_.Add(key);
				} else {
					keys_.Remove(key);
				}
			}
		}

		// becomes Input.inputString of the next frame
		public static void TypeText(string s) {
			lock (lock_) {
				typed_ += s;
			}
		}

		// left button and position (pixels, origin bottom-left) from the next frame on
		public static void SetMouse(bool down, float x, float y) {
			lock (lock_) {
				mouse_ = down;
				mousePosition_ = new Vector3(x, y, 0f);
			}
		}

		// one frame of the player loop
		public static void Frame() {
			lock (lock_) {
				Time.frameCount_++;
				meshDraws_ = 0;
				imageFilters_.Clear();
				glTriangles_ = 0;

				HashSet<KeyCode> held = new HashSet<KeyCode>(keys_);
				HashSet<KeyCode> down = new HashSet<KeyCode>(held);
				down.ExceptWith(Input.held_);
				Input.held_ = held;
				Input.down_ = down;
				bool wasMouse = Input.mouseHeld_[0];
				Input.mouseHeld_ = new bool[] { mouse_, false, false };
				Input.mouseDown_ = new bool[] { mouse_ && !wasMouse, false, false };
				Input.mousePosition_ = mousePosition_;
				Input.inputString_ = typed_;
				typed_ = "";
			}

			foreach (MonoBehaviour mb in Behaviours()) {
				if (!mb.started_ && Alive(mb)) {
					mb.started_ = true;
					SendMessage(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started_ && Alive(mb)) SendMessage(mb, "Update");
			}
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started_ && Alive(mb)) SendMessage(mb, "LateUpdate");
			}
			foreach (Camera cam in Cameras()) {
				if (Alive(cam)) cam.Render();
			}
			lock (lock_) {
				labels_.Clear();
			}
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started_ && Alive(mb)) SendMessage(mb, "OnGUI");
			}

			double now = Time.Seconds() + 1e-6;
			while (true) {
				Object obj = null;
				lock (lock_) {
					int i = destroys_.FindIndex(p => p.due <= now);
					if (i >= 0) {
						obj = destroys_[i].obj;
						destroys_.RemoveAt(i);
					}
				}
				if (obj == null) {
					break;
				}
				obj.DestroyNow();
			}
		}

		private static bool Alive(Behaviour b) {
			return b.enabled && !b.destroyed_ && !b.gameObject.destroyed_;
		}

		// the MonoBehaviours of the live objects, in the order they were made
		private static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			lock (lock_) {
				foreach (GameObject go in objects_) {
					foreach (Component c in go.components_) {
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
					}
				}
			}
			return list;
		}

		// the cameras of the live objects, ascending depth
		private static List<Camera> Cameras() {
			List<Camera> list = new List<Camera>();
			lock (lock_) {
				foreach (GameObject go in objects_) {
					foreach (Component c in go.components_) {
						if (c is Camera) list.Add((Camera)c);
					}
				}
			}
			return list.OrderBy(c => c.depth).ToList();
		}

		internal static void Register(GameObject go) {
			lock (lock_) {
				objects_.Add(go);
			}
		}

		internal static void Unregister(GameObject go) {
			lock (lock_) {
				objects_.Remove(go);
			}
		}

		internal static void ScheduleDestroy(Object obj, float t) {
			lock (lock_) {
				PendingDestroy p = new PendingDestroy();
				p.obj = obj;
				p.due = Time.Seconds() + t;
				destroys_.Add(p);
			}
		}

		// calls the message method by name: any accessibility, the most derived declaration
		internal static void SendMessage(MonoBehaviour mb, string message) {
			MethodInfo m;
			Type type = mb.GetType();
			string key = type.AssemblyQualifiedName + ":" + message;
			lock (lock_) {
				if (!messages_.TryGetValue(key, out m)) {
					for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
						m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
							null, Type.EmptyTypes, null);
						if (m != null) break;
					}
					messages_[key] = m;
				}
			}
			if (m == null) {
				return;
			}
			try {
				m.Invoke(mb, null);
			} catch (TargetInvocationException e) {
				// as Unity: the exception is logged and the loop goes on
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void RecordLabel(Rect rect, string text, Color color, int fontSize) {
			Label l = new Label();
			l.rect = rect;
			l.text = text;
			l.color = color;
			l.fontSize = fontSize;
			lock (lock_) {
				labels_.Add(l);
			}
		}

		internal static void RecordUrl(string url) {
			lock (lock_) {
				urls_.Add(url);
			}
		}

		internal static void CountMeshDraw() {
			lock (lock_) {
				meshDraws_++;
				RecordFilter();
			}
		}

		internal static void CountGLTriangles(int n) {
			lock (lock_) {
				glTriangles_ += n;
				RecordFilter();
			}
		}

		// the filter mode of the image the current material draws
		private static void RecordFilter() {
			Texture2D image = Material.current == null ? null : Material.current.mainTexture as Texture2D;
			if (image != null) imageFilters_.Add(image.filterMode);
		}
	}
}
