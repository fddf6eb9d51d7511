/*
 * Chooses which car the level uses and keeps only that one. Start first stores a car number for
 * the level through SettingsGame. CarToLoad then activates the matching array entry and destroys
 * every entry left inactive.
 */
using System;
using UnityEngine;

[Serializable]
public class Garage : MonoBehaviour
{
	public GameObject[] cars;

	private SettingsGame mySettings;

	//Start
	public virtual void  Start ()
	{
		mySettings = (SettingsGame)FindObjectOfType(typeof(SettingsGame));

		CarForThisLevel();
		CarToLoad();
	}
	
	//CarToLoad
	public virtual void  CarToLoad ()
	{
		// Car numbers start at 1, so car 4 needs at least four entries in cars.
		int selectedCarSlot = (SettingsGame.GetSelectedCarNum() - 1);
		cars[selectedCarSlot].SetActive(true);
		
		DestroyOthers(cars);
	}
	
	//CarForThisLevel
	public virtual void  CarForThisLevel ()
	{
		// Levels below 10 use car 1, 10 to 16 use car 2, 17 to 24 use car 3, and 25 and up use car
		// 4.
		if (SettingsGame.GetGameLevel() < 10)
			mySettings.SendMessage("SetSelectedCarNum", 1);
	    else if ((10 <= SettingsGame.GetGameLevel()) && (SettingsGame.GetGameLevel() < 17))
			mySettings.SendMessage("SetSelectedCarNum", 2);
		else if ((17 <= SettingsGame.GetGameLevel()) && (SettingsGame.GetGameLevel() < 25))
			mySettings.SendMessage("SetSelectedCarNum", 3);
		else
			mySettings.SendMessage("SetSelectedCarNum", 4);
	}
	
	//DestroyOthers
	public virtual void  DestroyOthers (GameObject[] goArr)
	{
		for (int i = 0, n = goArr.Length; i < n; i++) {
			if (goArr[i].active == false)
				Destroy(goArr[i]);
		}
	}
}
