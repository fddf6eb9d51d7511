/*
 * Plays the button-click clip as a one-shot, only while the sound setting is on.
 */
using System;
using UnityEngine;

[Serializable]
public class ManagerSound : MonoBehaviour
{
	public AudioSource soundSource;
	public AudioClip btnClickSound;

	//BtnClickSoundPlay
	public virtual void  BtnClickSoundPlay ()
	{
		if (SettingsGame.GetIsSound())
			soundSource.PlayOneShot(btnClickSound);
	}
}
