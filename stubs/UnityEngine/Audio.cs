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

		public void Play() { Stop(); playing = clip; Tell(); }
		public void Stop()
		{
			if (playing == null) return;
			playing = null;
			Engine.Report("audio " + name, null);
		}
		public void PlayOneShot(AudioClip c)
		{
			if (c != null && enabled) Engine.Report("sound effect", c.name + (muted || vol <= 0 ? " (silent)" : ""));
		}
		internal override void Enabled() { if (clip != null) Play(); }
		internal override void Disabled() => Stop();

		// Only a source that plays says so: a silent one leaves a same-named source's report alone.
		void Tell()
		{
			if (playing != null) Engine.Report("audio " + name, playing.name + (loop ? " (loop)" : "") + (muted ? " (muted)" : vol < 1f ? $" (volume {vol:0.##})" : ""));
		}
	}
}
