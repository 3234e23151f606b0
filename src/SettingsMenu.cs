/*
 * Passes each volume value unchanged to a named exposed parameter on either the music or the sound
 * mixer.
 */
using System.Collections.Generic; using UnityEngine;
using UnityEngine.Audio;

public class SettingsMenu : MonoBehaviour
{

	public AudioMixer musicMixer;
	public AudioMixer soundMixer;

	public void SetMusicVolume(float volume)
	{
		musicMixer.SetFloat("MusicVolume", volume);
	}

	public void SetSoundVolume(float volume)
	{
		soundMixer.SetFloat("SoundVolume", volume);
	}
}
