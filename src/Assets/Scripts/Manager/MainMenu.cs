/*
 * Draws the main menu over a full-screen background and handles its buttons and the sound toggle.
 * Start finds the sound, music and settings objects, copies the stored sound flag, and switches
 * the background music one frame later. OnGUI loads the level-select scene, opens an external
 * page, or turns sound on and off through SettingsGame and the music manager.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public GUISkin mainSkin;
	public Texture bgTexture;
	public Font textFont;

	private ManagerSound mySoundManager;
	private ManagerMusic myMusicManager;
	private SettingsGame mySettings;
	/// <summary>
	/// Last toggle state drawn. OnGUI compares the toggle result with it so it acts only on a
	/// change, then stores the new value.
	/// </summary>
	private bool soundValue = true;

	//Start
	public virtual IEnumerator Start ()
	{
		mySoundManager = (ManagerSound)FindObjectOfType(typeof(ManagerSound));
		myMusicManager = (ManagerMusic)FindObjectOfType(typeof(ManagerMusic));
		mySettings = (SettingsGame)FindObjectOfType(typeof(SettingsGame));
		
		soundValue = SettingsGame.GetIsSound();
		// The music change runs one frame after the lookups rather than in the same frame.
		yield return null;
		myMusicManager.SendMessage("ChangeBgMusic", 1);
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = mainSkin;
		GUI.skin.GetStyle("HeadingTextFont").fontSize = (Screen.width / 16);
		GUI.skin.GetStyle("NormalTextFont").fontSize = (Screen.width / 24);
		GUI.skin.label.fontSize = GUI.skin.GetStyle("NormalTextFont").fontSize;
		GUI.skin.button.fontSize = (Screen.width / 35);
		
		// Drawn first so that every control drawn after it in this pass sits on top.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bgTexture, ScaleMode.StretchToFill, true, 10f);
	
		//MenuButtons
		//						btnPlayGame
		if (GUI.Button(new Rect((Screen.width / 2), (Screen.height / 3.3f), (Screen.width / 2.9f), (Screen.height / 2.2f)), String.Empty, GUI.skin.GetStyle("btnPlayGame"))) {
			mySoundManager.SendMessage("BtnClickSoundPlay");
			Application.LoadLevel("SelectLevel");
		}

		if (GUI.Button(new Rect((Screen.width / 2.6f), (Screen.height / 1.5f), (Screen.width / 4.5f), (Screen.height / 3.5f)), String.Empty, GUI.skin.GetStyle("btnMoreGames"))) {
			mySoundManager.SendMessage("BtnClickSoundPlay");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=LorleLor");
		}

		// Credits opens the same page as the more-games button.
		if (GUI.Button(new Rect((Screen.width / 1.4f), (Screen.height / 1.5f), (Screen.width / 4.5f), (Screen.height / 3.5f)), String.Empty, GUI.skin.GetStyle("btnCredits"))) {
			mySoundManager.SendMessage("BtnClickSoundPlay");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=LorleLor");
		}

		// No style argument is passed, so the skin's default toggle style is used; both sides of
		// the rect scale with screen width.
		bool sValue = GUI.Toggle(new Rect(0, (Screen.height - (Screen.width / 5)), (Screen.width / 6), (Screen.width / 5.5f)), soundValue, String.Empty);
		// Turning sound on stores 1 and starts the music, while turning it off stores 0 and stops
		// it. A click sound is requested either way.
		if (sValue != soundValue) {
			if (sValue) {
				print("Sound: "+ !soundValue);
				mySettings.SendMessage("SetIsSound", 1);
				print("MM_Sound Enabled: "+ SettingsGame.GetIsSound());
				myMusicManager.SendMessage("PlayBgMusic");
				mySoundManager.SendMessage("BtnClickSoundPlay");
			} else {
				print("Sound: "+ !soundValue);
				mySettings.SendMessage("SetIsSound", 0);
				print("MM_Sound Disabled: "+ SettingsGame.GetIsSound());
				myMusicManager.SendMessage("StopBgMusic");
				mySoundManager.SendMessage("BtnClickSoundPlay");
			}
			soundValue = sValue;
		}
	}
}
