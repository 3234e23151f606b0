/*
 * A single persistent audio object gives each configured Sound its own AudioSource with the
 * Sound's clip, volume, pitch, loop and mixer group, then plays sounds by name and starts the
 * background music in Start.
 */
using UnityEngine.Audio;
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    public Sound[] sounds;
    public static AudioManager instance; 
    // Start is called before the first frame update
    void Start()
    {
        Play("BackgroundMusic");
    }
    void Awake()
    {
        if (instance == null)
        {
            instance = this; 
        } 
        else
        {
            // A later copy destroys itself and returns before building any sources, so only the
            // first instance survives scene loads.
            Destroy(gameObject);
            return;
        }
        

        DontDestroyOnLoad(gameObject);

        foreach (Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
            s.source.outputAudioMixerGroup = s.group; 
        }

    }

    public void Play (string name)
    {
        Sound s = System.Array.Find(sounds, sound => sound.name == name);
        s.source.Play();

    }
}
