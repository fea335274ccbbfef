// Stand-in for UnityEngine.AudioSource and AudioClip: nothing is heard; each source reports what it
// plays through Engine.Report so the host's "show" can print it.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip() { name = "AudioClip"; }
	}

	public class AudioSource : Behaviour
	{
		AudioClip playing;
		float vol = 1f;
		bool muted;
		public AudioClip clip;
		public bool loop;
		public float volume { get => vol; set { vol = value; Tell(); } }
		public bool mute { get => muted; set { muted = value; Tell(); } }

		public void Play() { playing = clip; Tell(); }
		public void Stop() { playing = null; Tell(); }
		public void PlayOneShot(AudioClip c) => PlayOneShot(c, 1f);
		public void PlayOneShot(AudioClip c, float volumeScale)
		{
			if (c != null && enabled) Engine.Report("sound effect", c.name + (muted || vol * volumeScale <= 0 ? " (silent)" : ""));
		}
		internal override void Enabled() { if (clip != null) Play(); }
		internal override void Disabled() => Stop();

		void Tell()
		{
			string state = playing == null ? null : playing.name + (loop ? " (loop)" : "") + (muted ? " (muted)" : vol < 1f ? $" (volume {vol:0.##})" : "");
			Engine.Report("audio " + name, state);
		}
	}
}
