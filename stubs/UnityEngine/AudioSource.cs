// Stand-in for UnityEngine.AudioSource: no sound is heard here; Play marks it playing.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public bool mute;
    public bool isPlaying;

    public void Play()
    {
        isPlaying = true;
    }
}
