using System;
using System.Diagnostics;
using System.IO;
using System.Media;

namespace DirectShowNet
{
	/// <summary>
	/// Length and preview playback of a sound file (RIFF WAVE, the format the camera's
	/// background music takes).
	/// </summary>
	public class SoundTools
	{
		private SoundPlayer player;
		private readonly Stopwatch clock = new Stopwatch();
		private double length;

		/// <summary>
		/// The playing time of a WAVE file in seconds (data bytes / bytes per second), or 0.0 when
		/// the file can't be read as one.
		/// </summary>
		public double GetTime(string fileName)
		{
			try
			{
				using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
				{
					if (new string(reader.ReadChars(4)) != "RIFF")
					{
						return 0.0;
					}
					reader.ReadUInt32();
					if (new string(reader.ReadChars(4)) != "WAVE")
					{
						return 0.0;
					}
					uint bytesPerSecond = 0;
					while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
					{
						string chunk = new string(reader.ReadChars(4));
						uint size = reader.ReadUInt32();
						if (chunk == "fmt ")
						{
							reader.ReadBytes(8);
							bytesPerSecond = reader.ReadUInt32();
							reader.BaseStream.Seek(size - 12 + (size & 1), SeekOrigin.Current);
						}
						else if (chunk == "data")
						{
							return bytesPerSecond == 0 ? 0.0 : (double)size / bytesPerSecond;
						}
						else
						{
							reader.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
						}
					}
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			return 0.0;
		}

		/// <summary>Starts playing the file in the background.</summary>
		public void Play(string fileName)
		{
			this.length = GetTime(fileName);
			this.player = new SoundPlayer(fileName);
			this.player.Play();
			this.clock.Restart();
		}

		public void Stop()
		{
			if (this.player != null)
			{
				this.player.Stop();
			}
			this.clock.Stop();
		}

		/// <summary>The position played so far and the end position, in seconds.</summary>
		public void GetPosition(out double current, out double stop)
		{
			stop = this.length;
			current = Math.Min(this.clock.Elapsed.TotalSeconds, this.length);
		}
	}
}
