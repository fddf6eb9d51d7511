/*
 * Drives one background AudioSource: ChangeBgMusic sets the clip at an index and plays it only
 * while sound is on, while PlayBgMusic and StopBgMusic ignore the setting.
 */
using System;
using UnityEngine;

[Serializable]
public class ManagerMusic : MonoBehaviour
{
	public AudioSource bgMusicSource;
	public AudioClip[] bgMusics;

	//ChangeBgMusic
	public virtual void  ChangeBgMusic (int musicNum)
	{
		bgMusicSource.clip = bgMusics[musicNum];
		if (SettingsGame.GetIsSound())
			bgMusicSource.Play();
	}

	//PlayBgMusic
	public virtual void  PlayBgMusic ()
	{
		bgMusicSource.Play();
	}

	//StopBgMusic
	public virtual void  StopBgMusic ()
	{
		bgMusicSource.Stop();
	}
}
