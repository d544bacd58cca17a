// Stand-in for Unity's audio and GUI elements. There is no sound device or screen: a one-shot
// writes a line naming its clip, Play and Pause set isPlaying, and a GUITexture is hit inside the
// screen rectangle the host sets.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("Sound: " + clip.name);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Texture2D : Object
	{
	}
}
