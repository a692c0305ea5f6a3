using UnityEngine;

/// <summary>
/// Plays effects and music; clips are found by name.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource musicAudioCSource;
    public AudioSource audioSource;
    public AudioClip[] clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlayAudio(string name)
    {
        Play(audioSource, name);
    }

    public void PlayBGM(string name)
    {
        Play(musicAudioCSource, name);
    }

    void Play(AudioSource source, string name)
    {
        foreach (AudioClip clip in clips)
        {
            if (clip.name == name)
            {
                source.clip = clip;
                source.Play();
            }
        }
    }
}
