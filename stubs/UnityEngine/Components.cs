// Stand-in for Unity's engine (UnityEngine is not here and is not rebuilt): sound, animation,
// cameras, collisions, the device and the coroutine yield.
using System;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	/// <summary>
	/// No sound device is here: it keeps whether it is playing.
	/// </summary>
	public sealed class AudioSource : Component {
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
		}
	}

	public enum PlayMode { StopAll }

	/// <summary>
	/// Keeps the name of the clip it was last told to play.
	/// </summary>
	public sealed class Animation : Component {
		public string playing;

		public void Play(string animation, PlayMode mode) {
			playing = animation;
		}
	}

	public sealed class Camera : Component {
		public static Camera current;
	}

	public class Collision {
		public Collision(Component other) {
			this.other = other;
		}

		public Component other { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditModeAttribute : Attribute {
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	/// <summary>
	/// No device is here: each call prints what the device would do.
	/// </summary>
	public static class Handheld {
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) {
			Console.WriteLine("Handheld: activity indicator style " + style);
		}

		public static void StartActivityIndicator() {
			Console.WriteLine("Handheld: activity indicator started");
		}
	}
}
