/*
 * Platform audio output: plays PCM bytes at a sampling rate and reports a sample rate.
 */
namespace DrabeTro
{
    public interface IPlatformSoundPlayer
    {
        void PlaySound(int samplingRate, byte[] pcmData);

        int GetSampleRate();
    }
}
