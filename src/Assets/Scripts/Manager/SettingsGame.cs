/*
 * Keeps each game setting as a PlayerPrefs int under a fixed key. Static getters return a default
 * while the key is unset, and instance setters store any value unchecked, so writing needs a
 * SettingsGame object but reading does not.
 */
using System;
using UnityEngine;

[Serializable]
public class SettingsGame : MonoBehaviour
{
	//GetGameLevel
	public static int GetGameLevel ()
	{
		// The level, the unlocked count and the selected car start at 1; the other counters start
		// at 0.
		return PlayerPrefs.GetInt("GameLevel", 1);
	}

	//GetGameLevelsUnlocked
	public static int GetGameLevelsUnlocked ()
	{
		return PlayerPrefs.GetInt("GameLevelsUnlocked", 1);
	}

	//GetGameOverState
	public static int GetGameOverState ()
	{
		return PlayerPrefs.GetInt("GameOverState", 0);
	}

	//GetSelectedCarNum
	public static int GetSelectedCarNum ()
	{
		return PlayerPrefs.GetInt("SelectedCarNum", 1);
	}

	//GetIsSound
	public static bool GetIsSound ()
	{
		// Sound is on by default, and only a stored 1 means on, so 0 or 2 both read as off.
		return PlayerPrefs.GetInt("IsSound", 1) == 1;
	}

	//GetThisLevelTimeRemaining
	public static int GetThisLevelTimeRemaining ()
	{
		return PlayerPrefs.GetInt("ThisLevelTimeRemaining", 0);
	}

	//GetThisLevelPerformance
	public static int GetThisLevelPerformance ()
	{
		return PlayerPrefs.GetInt("ThisLevelPerformance", 0);
	}

	//GetThisLevelStars
	public static int GetThisLevelStars ()
	{
		return PlayerPrefs.GetInt("ThisLevelStars", 0);
	}

	//SetGameLevel
	public virtual void  SetGameLevel (int level)
	{
		PlayerPrefs.SetInt("GameLevel", level);
	}

	//SetGameLevelsUnlocked
	public virtual void  SetGameLevelsUnlocked (int levels)
	{
		PlayerPrefs.SetInt("GameLevelsUnlocked", levels);
	}

	//SetGameOverState
	public virtual void  SetGameOverState (int state)
	{
		PlayerPrefs.SetInt("GameOverState", state);
	}

	//SetSelectedCarNum
	public virtual void  SetSelectedCarNum (int carNum)
	{
		PlayerPrefs.SetInt("SelectedCarNum", carNum);
	}

	//SetIsSound
	public virtual void  SetIsSound (int isSound)
	{
		PlayerPrefs.SetInt("IsSound", isSound);
	}
}
