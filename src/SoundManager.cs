using UnityEngine;

/// <summary>
/// Plays the riding music and the button click, and mutes or unmutes both.
/// </summary>
public class SoundManager : SingeltonBase<SoundManager>
{
    public AudioSource music;
    public AudioSource click;

    void Awake()
    {
        music = gameObject.AddComponent<AudioSource>();
        click = gameObject.AddComponent<AudioSource>();
    }

    public void GamePlayBgSound()
    {
        music.Play();
    }

    public void ButtonClickSound()
    {
        click.Play();
    }

    public void MuteSound(bool mute)
    {
        music.mute = mute;
        click.mute = mute;
    }
}
