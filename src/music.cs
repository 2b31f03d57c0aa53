/*
 * Keeps one looping background-music player alive across scene loads.
 */
using UnityEngine;


[System.Serializable]
public class music : MonoBehaviour
{
    public AudioClip SoundClip;
    private AudioSource SoundSource;
    private static music instance;

    public music()
    {
    }

    public virtual void Awake()
    {
        // The first instance to wake becomes the shared player, and later copies return here
        // without adding a player.
        if (music.instance)
            return;
        music.instance = this;
        DontDestroyOnLoad(this.gameObject);
        // Adds an AudioSource that loops SoundClip at 0.4 volume and starts playing it at once.
        this.SoundSource = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        this.SoundSource.playOnAwake = false;
        this.SoundSource.rolloffMode = AudioRolloffMode.Logarithmic;
        this.SoundSource.volume = 0.4f;
        this.SoundSource.loop = true;
        this.SoundSource.clip = this.SoundClip;
        this.SoundSource.Play();
    }

    public virtual void Main()
    {
    }
}
