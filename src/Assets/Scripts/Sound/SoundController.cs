/*
 * Plays click, win and loss sounds and mutes or unmutes by blending between two audio mixer
 * snapshots. Start applies the current setting and then follows SoundChanged messages.
 */
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.Audio;

public class SoundController : MonoBehaviour
{
	public AudioMixerSnapshot normalSnapshot;
	public AudioMixerSnapshot muteSnapshot;
	public float timeToChangeSnapshots;

	public AudioSource[] clicks;
	public AudioSource won;
	public AudioSource lost;

	void Start()
	{
		OnSoundChanged(Game.Settings.SoundEnabled);
		MessageKit<bool>.addObserver(MessageKey.SoundChanged, OnSoundChanged);
	}

	private void OnDestroy()
	{
		MessageKit<bool>.removeObserver(MessageKey.SoundChanged, OnSoundChanged);
	}

	private void OnSoundChanged(bool enabled)
	{
		if (enabled)
		{
			normalSnapshot.TransitionTo(timeToChangeSnapshots);
		}
		else
		{
			muteSnapshot.TransitionTo(timeToChangeSnapshots);
		}
	}

	public void PlayClick()
	{
		// Picks one click source at random; the int Random.Range excludes its upper bound, so the
		// index runs from 0 to Length-1.
		clicks[Random.Range(0, clicks.Length)].Play();
	}

	public void PlayWon()
	{
		won.Play();
	}

	public void PlayLost()
	{
		lost.Play();
	}
}
