// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Assets of the Resources folder (Host.ResourcesPath): "<path>.<ext>", the kind of asset by extension.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public class TextAsset : Object {
		private readonly byte[] bytes_;

		internal TextAsset(string name, byte[] bytes) {
			this.name = name;
			bytes_ = bytes;
		}

		public byte[] bytes { get { return (byte[])bytes_.Clone(); } }

		public string text {
			get {
				using (StreamReader r = new StreamReader(new MemoryStream(bytes_), Encoding.UTF8, true)) {
					return r.ReadToEnd();
				}
			}
		}
	}

	public static class Resources {
		private static readonly Dictionary<string, Object> cache_ = new Dictionary<string, Object>();

		public static Object Load(string path) {
			return Load<Object>(path);
		}

		// null when no asset of type T is at the path
		public static T Load<T>(string path) where T : Object {
			foreach (string file in Find(path)) {
				T asset = LoadFile(file) as T;
				if (asset != null) {
					return asset;
				}
			}
			return null;
		}

		internal static void Forget() {
			lock (cache_) {
				cache_.Clear();
			}
		}

		// the files "<root>/<path>.<ext>"; folder and file names match without regard to case, as in Unity
		private static List<string> Find(string path) {
			List<string> found = new List<string>();
			string[] parts = path.Replace('\\', '/').Split('/');
			string dir = Host.ResourcesPath;
			for (int i = 0; i < parts.Length - 1; i++) {
				dir = Child(dir, parts[i]);
				if (dir == null) {
					return found;
				}
			}
			if (!Directory.Exists(dir)) {
				return found;
			}
			string baseName = parts[parts.Length - 1] + ".";
			foreach (string file in Directory.GetFiles(dir)) {
				string fileName = Path.GetFileName(file);
				if (fileName.Length > baseName.Length && fileName.StartsWith(baseName, StringComparison.OrdinalIgnoreCase)) {
					string ext = fileName.Substring(baseName.Length);
					if (ext.IndexOf('.') < 0 && !ext.Equals("meta", StringComparison.OrdinalIgnoreCase)) {
						found.Add(file);
					}
				}
			}
			found.Sort(StringComparer.Ordinal);
			return found;
		}

		private static string Child(string dir, string name) {
			string exact = Path.Combine(dir, name);
			if (Directory.Exists(exact)) {
				return exact;
			}
			if (!Directory.Exists(dir)) {
				return null;
			}
			foreach (string sub in Directory.GetDirectories(dir)) {
				if (string.Equals(Path.GetFileName(sub), name, StringComparison.OrdinalIgnoreCase)) {
					return sub;
				}
			}
			return null;
		}

		private static Object LoadFile(string file) {
			lock (cache_) {
				Object asset;
				if (cache_.TryGetValue(file, out asset)) {
					return asset;
				}
				string name = Path.GetFileNameWithoutExtension(file);
				switch (Path.GetExtension(file).ToLowerInvariant()) {
				case ".prefab":
					asset = LoadPrefab(name, File.ReadAllLines(file));
					break;
				case ".png":
					Texture2D tex = new Texture2D(2, 2);
					if (!tex.LoadImage(File.ReadAllBytes(file))) {
						throw new InvalidDataException("not a PNG: " + file);
					}
					asset = tex;
					break;
				case ".ttf":
				case ".otf":
					asset = new Font();
					break;
				case ".ogg":
				case ".wav":
				case ".mp3":
					asset = new AudioClip();
					break;
				default:
					asset = new TextAsset(name, File.ReadAllBytes(file));
					break;
				}
				asset.name = name;
				cache_[file] = asset;
				return asset;
			}
		}

		// one component type name per line; the prefab stays outside the player loop
		private static GameObject LoadPrefab(string name, string[] lines) {
			GameObject go = new GameObject(name, false);
			foreach (string line in lines) {
				string typeName = line.Trim();
				if (typeName.Length == 0 || typeName == "Transform") {
					continue;
				}
				Component c = (Component)Activator.CreateInstance(ComponentType(typeName), true);
				if (c is Camera) {
					((Camera)c).orthographic = true;
				}
				go.Attach(c);
			}
			return go;
		}

		private static Type ComponentType(string typeName) {
			Type t = typeof(Component).Assembly.GetType("UnityEngine." + typeName);
			if (t != null && typeof(Component).IsAssignableFrom(t)) {
				return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type[] types;
				try {
					types = a.GetTypes();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types;
				}
				foreach (Type at in types) {
					if (at != null && (at.FullName == typeName || at.Name == typeName) && typeof(Component).IsAssignableFrom(at)) {
						return at;
					}
				}
			}
			throw new InvalidDataException("prefab component type not found: " + typeName);
		}
	}
}
