// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Objects, GameObjects and their components (Transform, Camera, MonoBehaviour).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		private string name_ = "";
		internal bool destroyed_;

		public string name { get { return name_; } set { name_ = value; } }

		// null is accepted; the destruction happens at the end of the frame (or t seconds of game time later)
		public static void Destroy(Object obj, float t = 0f) {
			if (obj == null) {
				return;
			}
			Host.ScheduleDestroy(obj, t);
		}

		public static T Instantiate<T>(T original) where T : Object {
			return (T)original.CloneObject();
		}

		internal virtual Object CloneObject() {
			Object copy = (Object)MemberwiseClone();
			copy.name_ = name_ + "(Clone)";
			copy.destroyed_ = false;
			return copy;
		}

		// called by the player loop when a Destroy falls due
		internal virtual void DestroyNow() {
			destroyed_ = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components_ = new List<Component>();
		internal bool live_;	// false: a prefab asset, outside the player loop


		public GameObject(string name) : this(name, true) {}

		internal GameObject(string name, bool live) {
			this.name = name;
			live_ = live;
			Attach(new Transform());
			if (live) {
				Host.Register(this);
			}
		}

		public Transform transform {
			get {
				lock (Host.lock_) {
					return (Transform)components_[0];
				}
			}
		}

		public T AddComponent<T>() where T : Component {
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (live_ && mb != null) {
				Host.SendMessage(mb, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() {
			lock (Host.lock_) {
				foreach (Component c in components_) {
					if (c is T) {
						return (T)(object)c;
					}
				}
			}
			return default(T);
		}

		internal void Attach(Component c) {
			lock (Host.lock_) {
				c.gameObject_ = this;
				components_.Add(c);
			}
		}

		internal Component[] Components() {
			lock (Host.lock_) {
				return components_.ToArray();
			}
		}

		// a live copy with its own components (settings and transform copied)
		internal override Object CloneObject() {
			GameObject copy = new GameObject(name + "(Clone)", false);
			Component[] src = Components();
			lock (Host.lock_) {
				copy.components_.Clear();
				foreach (Component c in src) {
					copy.components_.Add(c.CloneFor(copy));
				}
			}
			copy.live_ = true;
			Host.Register(copy);
			foreach (Component c in copy.Components()) {
				if (c is MonoBehaviour) {
					Host.SendMessage((MonoBehaviour)c, "Awake");
				}
			}
			return copy;
		}

		internal override void DestroyNow() {
			if (destroyed_) {
				return;
			}
			destroyed_ = true;
			Host.Unregister(this);
			foreach (Component c in Components()) {
				c.DestroyNow();
			}
		}
	}

	public class Component : Object {
		internal GameObject gameObject_;

		public GameObject gameObject { get { return gameObject_; } }

		public Transform transform { get { return gameObject_.transform; } }

		public T GetComponent<T>() {
			return gameObject_.GetComponent<T>();
		}

		internal Component CloneFor(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject_ = owner;
			c.destroyed_ = false;
			c.ResetClone();
			return c;
		}

		internal virtual void ResetClone() {}

		// cloning a component clones its whole GameObject; the copy's matching component is returned
		internal override Object CloneObject() {
			int index;
			lock (Host.lock_) {
				index = gameObject_.components_.IndexOf(this);
			}
			GameObject copy = (GameObject)gameObject_.CloneObject();
			return copy.Components()[index];
		}

		internal override void DestroyNow() {
			if (destroyed_) {
				return;
			}
			destroyed_ = true;
			lock (Host.lock_) {
				if (!gameObject_.destroyed_) {
					gameObject_.components_.Remove(this);
				}
			}
		}
	}

	public class Behaviour : Component {
		private bool enabled_ = true;

		public bool enabled { get { return enabled_; } set { enabled_ = value; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started_;

		internal override void ResetClone() {
			started_ = false;
		}

		internal override void DestroyNow() {
			if (destroyed_) {
				return;
			}
			base.DestroyNow();
			Host.SendMessage(this, "OnDestroy");
		}
	}

	public class Transform : Component {
		private Vector3 position_;

		internal Transform() {}

		public Vector3 position { get { return position_; } set { position_ = value; } }
	}

	public enum CameraClearFlags {
		Skybox = 1,
		Color = 2,
		Depth = 3,
		Nothing = 4,
	}

	public sealed class Camera : Behaviour {
		private float depth_;
		private CameraClearFlags clearFlags_ = CameraClearFlags.Skybox;
		private Color backgroundColor_ = new Color(0.19f, 0.3f, 0.47f, 0f);
		private bool orthographic_;
		private float orthographicSize_ = 5f;
		private RenderTexture targetTexture_;

		public float depth { get { return depth_; } set { depth_ = value; } }
		public CameraClearFlags clearFlags { get { return clearFlags_; } set { clearFlags_ = value; } }
		public Color backgroundColor { get { return backgroundColor_; } set { backgroundColor_ = value; } }
		public bool orthographic { get { return orthographic_; } set { orthographic_ = value; } }
		public float orthographicSize { get { return orthographicSize_; } set { orthographicSize_ = value; } }
		public RenderTexture targetTexture { get { return targetTexture_; } set { targetTexture_ = value; } }

		// renders now: the target becomes current, is cleared per clearFlags, then OnPostRender runs
		public void Render() {
			RenderTexture previous = RenderTexture.active;
			RenderTexture.active = targetTexture_;
			try {
				if (clearFlags_ == CameraClearFlags.Skybox || clearFlags_ == CameraClearFlags.Color) {
					GL.ClearTarget(backgroundColor_);
				}
				foreach (Component c in gameObject.Components()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.enabled && !mb.destroyed_) {
						Host.SendMessage(mb, "OnPostRender");
					}
				}
			} finally {
				RenderTexture.active = previous;
			}
		}
	}
}
