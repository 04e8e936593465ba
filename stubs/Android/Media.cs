// Stand-in for Android.Media (Mono.Android): the audio manager's output sample rate, read from
// the setting ANDROID_OUTPUT_SAMPLE_RATE (a usual phone's 48000 when unset), and an AudioTrack
// that plays into the WAV file speaker.wav in the Personal folder instead of a speaker.
using System;
using System.IO;

namespace Android.Media
{
    public enum Stream { Music = 3 }

    public enum ChannelOut { Mono = 4, Stereo = 12 }

    public enum Encoding { Pcm16bit = 2, Pcm8bit = 3 }

    public enum AudioTrackMode { Static = 0 }

    public class AudioManager
    {
        public const string PropertyOutputSampleRate = "android.media.property.OUTPUT_SAMPLE_RATE";

        public string GetProperty(string key)
            => key == PropertyOutputSampleRate ? Environment.GetEnvironmentVariable("ANDROID_OUTPUT_SAMPLE_RATE") ?? "48000" : null;
    }

    public class AudioTrack
    {
        public static string SpeakerFile
            => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "speaker.wav");

        readonly int m_sampleRate;
        readonly int m_channels;
        readonly int m_bytesPerSample;
        readonly MemoryStream m_buffer;
        readonly int m_bufferSize;
        bool m_released;

        public AudioTrack(Stream streamType, int sampleRateInHz, ChannelOut channelConfig, Encoding audioFormat, int bufferSizeInBytes, AudioTrackMode mode)
        {
            m_sampleRate = sampleRateInHz;
            m_channels = channelConfig == ChannelOut.Stereo ? 2 : 1;
            m_bytesPerSample = audioFormat == Encoding.Pcm16bit ? 2 : 1;
            m_bufferSize = bufferSizeInBytes;
            m_buffer = new MemoryStream();
        }

        /// <summary>Copies the data into the track's buffer; returns the bytes taken.</summary>
        public int Write(byte[] audioData, int offsetInBytes, int sizeInBytes)
        {
            int size = Math.Min(sizeInBytes, m_bufferSize - (int)m_buffer.Length);
            m_buffer.Write(audioData, offsetInBytes, size);
            return size;
        }

        /// <summary>Plays the buffer: writes it as a PCM WAV file.</summary>
        public void Play()
        {
            if (m_released)
                throw new InvalidOperationException("play() called on a released AudioTrack");
            var pcm = m_buffer.ToArray();
            using (var writer = new BinaryWriter(File.Create(SpeakerFile)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + pcm.Length);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)m_channels);
                writer.Write(m_sampleRate);
                writer.Write(m_sampleRate * m_channels * m_bytesPerSample);
                writer.Write((short)(m_channels * m_bytesPerSample));
                writer.Write((short)(8 * m_bytesPerSample));
                writer.Write("data".ToCharArray());
                writer.Write(pcm.Length);
                writer.Write(pcm);
            }
        }

        public void Stop() { }

        public void Release() => m_released = true;
    }
}
