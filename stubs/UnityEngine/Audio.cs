// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Sound clips and sources keep their state; nothing is heard.

namespace UnityEngine {
	public sealed class AudioClip : Object {
	}

	public sealed class AudioSource : Behaviour {
		private AudioClip clip_;
		private bool loop_;
		private float volume_ = 1f;
		private bool mute_;
		private bool playing_;
		private bool paused_;

		public AudioClip clip { get { return clip_; } set { clip_ = value; } }
		public bool loop { get { return loop_; } set { loop_ = value; } }
		public float volume { get { return volume_; } set { volume_ = value; } }
		public bool mute { get { return mute_; } set { mute_ = value; } }

		// playing from Play until Stop (paused in between does not count as playing)
		public bool isPlaying { get { return playing_ && !paused_; } }

		public void Play() {
			playing_ = clip_ != null;
			paused_ = false;
		}

		public void Stop() {
			playing_ = false;
			paused_ = false;
		}

		public void Pause() {
			paused_ = playing_;
		}

		public void UnPause() {
			paused_ = false;
		}
	}
}
