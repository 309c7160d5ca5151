// Stand-in for the maker's framework (bririlin.unity.ui): save recording base, language check,
// resources with blank placeholder art (the art is missing) and sound without an audio device.
using System.Globalization;

namespace bririlin.unity.ui
{
	public class SaveRecorder
	{
		protected readonly bool recording;

		public SaveRecorder(bool recording)
		{
			this.recording = recording;
		}
	}

	public class Canvas
	{
	}

	public static class Language
	{
		public static bool Japanese()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja";
		}
	}

	/// <summary>
	/// A blank placeholder image; only its name shows in what Graphics records.
	/// </summary>
	public class Image
	{
		public readonly string name;

		public Image(string name)
		{
			this.name = name;
		}
	}

	/// <summary>
	/// A sprite set: frames of one size laid in a row on its manager's image, set index as row.
	/// </summary>
	public class Seb
	{
		private readonly int index;
		private readonly int frames;
		private readonly int width;
		private readonly int height;

		public Seb(int index, int frames, int width, int height)
		{
			this.index = index;
			this.frames = frames;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// {source x, source y, offset x, offset y, width, height} of a frame.
		/// </summary>
		public int[] GetSprite(int frame, int part)
		{
			return new int[] { frame * width, index * height, 0, 0, width, height };
		}

		public void DrawFrame(Graphics g, float x, float y, Image img, int frame, int flags)
		{
			int[] s = GetSprite(frame, 0);
			g.DrawImage(img, s[0], s[1], s[4], s[5], x + s[2], y + s[3], s[4], s[5]);
		}

		public int GetMaxFrame()
		{
			return frames;
		}
	}

	public class ResourceManager
	{
		public Seb[] seb;
		public Image img;
		public Sound[] sound;

		public ResourceManager(string name, int sebNum, int frames, int width, int height, int soundNum)
		{
			img = new Image(name);
			seb = new Seb[sebNum];
			for (int i = 0; i < sebNum; ++i)
			{
				seb[i] = new Seb(i, frames, width, height);
			}
			sound = new Sound[soundNum];
			for (int i = 0; i < soundNum; ++i)
			{
				sound[i] = new Sound();
			}
		}

		public void DrawSeb(Graphics g, float x, float y, int seb)
		{
			DrawSeb(g, x, y, seb, 0);
		}

		public void DrawSeb(Graphics g, float x, float y, int seb, int frame)
		{
			this.seb[seb].DrawFrame(g, x, y, img, frame, -1);
		}
	}

	public class Sound
	{
		private int state;

		/// <summary>
		/// 2 while playing, 0 otherwise.
		/// </summary>
		public int GetState()
		{
			return state;
		}

		public void Stop()
		{
			state = 0;
		}

		internal void Start()
		{
			state = 2;
		}
	}

	public class SoundPlayer
	{
		private static readonly SoundPlayer instance = new SoundPlayer();

		public static SoundPlayer GetInstance()
		{
			return instance;
		}

		public void Play(Sound sound)
		{
			sound.Start();
		}
	}
}
