/*
 * Serializable audio clip settings edited in the Inspector, where the Range attributes limit
 * volume to 0–2 and pitch to 0.1–3.
 */
using System.Collections.Generic; using UnityEngine;
using UnityEngine.Audio;
[System.Serializable]
public class Sound
{
	public string name;

	public AudioClip clip;

	[Range(0f, 2f)]
	public float volume;
	[Range(.1f, 3f)]
	public float pitch;

	public bool loop;

	[HideInInspector]
	public AudioSource source;

	public AudioMixerGroup group;
}
