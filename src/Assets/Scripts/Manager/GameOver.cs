/*
 * Shows the end-of-level results screen and sends the player onward. Start finds the music, sound
 * and settings objects, switches the background music and, after a completed level, raises the
 * unlocked-level count by one before freeing memory. OnGUI then redraws every frame from the
 * static SettingsGame values: an outcome label picked by the game-over state, the performance
 * score, the remaining time, and the stars drawn by StarsOnThisPerformance. The replay and next
 * buttons reset the game-over state to 0 before loading the gameplay scene.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	/// <summary>
	/// Skin assigned in the Inspector; OnGUI installs it as GUI.skin and resizes its styles on
	/// every pass, so the sizes set there overwrite whatever the skin asset holds.
	/// </summary>
	public GUISkin mainSkin;
	/// <summary>
	/// Applied to NormalTextFont and the default label style each frame; the heading style keeps
	/// the skin's own font.
	/// </summary>
	public Font textFont;

	/// <summary>
	/// Scene objects located in Start and then messaged by method name with SendMessage.
	/// </summary>
	private ManagerSound mySoundManager;
	private ManagerMusic myMusicManager;
	private SettingsGame mySettings;
	/// <summary>
	/// Rebuilt on every OnGUI pass from the remaining time; it holds only the text between the
	/// format call and the label call.
	/// </summary>
	private String timeLimitText;

	public virtual void  Start ()
	{
		myMusicManager = (ManagerMusic)FindObjectOfType(typeof(ManagerMusic));
		mySoundManager = (ManagerSound)FindObjectOfType(typeof(ManagerSound));
		mySettings = (SettingsGame)FindObjectOfType(typeof(SettingsGame));

		// Switches the background music to track value 1, the same value MainMenu sends.
		myMusicManager.SendMessage("ChangeBgMusic", 1);

		print("GameOver - TimeRemaining: "+ SettingsGame.GetThisLevelTimeRemaining());

		// Unlocks the next level only when the state is 3 (shown as Completed), the unlocked count
		// is still below level+1, and the level is below 30. For example, level 5 with 5 unlocked
		// gives 5 < 6 and 5 < 30, so the count becomes 6. With 8 already unlocked, nothing
		// changes.
		if ((SettingsGame.GetGameOverState() == 3) && (SettingsGame.GetGameLevelsUnlocked() < (SettingsGame.GetGameLevel() + 1)) && (SettingsGame.GetGameLevel() < 30)) {
			mySettings.SendMessage("SetGameLevelsUnlocked", (SettingsGame.GetGameLevel() + 1));
			// SendMessage runs the receiver synchronously, so this read happens after
			// SetGameLevelsUnlocked has executed.
			ReadWriteFile.NewlyUnlockedLineNumber(SettingsGame.GetGameLevelsUnlocked());
		}

		//Unload unused assets to speed up the level load
		Resources.UnloadUnusedAssets();
		//Force garbage collection to avoid the issue of waiting for automatic garbage collection
		System.GC.Collect();
	}

	public virtual void OnGUI ()
	{
		GUI.skin = mainSkin;
		// Font sizes follow screen width through integer division. At 1280 pixels wide the heading
		// is 106, body text and labels are 49, and buttons are 36.
		GUI.skin.GetStyle("HeadingTextFont").fontSize = (Screen.width / 12);
		GUI.skin.GetStyle("NormalTextFont").fontSize = (Screen.width / 26);
		GUI.skin.GetStyle("NormalTextFont").font = textFont;
		GUI.skin.label.fontSize = (Screen.width / 26);
		GUI.skin.label.font = textFont;
		GUI.skin.button.fontSize = (Screen.width / 35);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;

		// States 1, 2 and 3 each get their own label. Any other state draws no outcome text, but
		// the results and buttons below still appear.
		if (SettingsGame.GetGameOverState() == 1) {
			GUI.Label(new Rect(Screen.width - (Screen.width / 1.2f), (Screen.height / 4.2f), (Screen.width / 1.4f), (Screen.height / 4.0f)), "Luggage Dropped", GUI.skin.GetStyle("NormalTextFont"));
		} else if (SettingsGame.GetGameOverState() == 2) {
			GUI.Label(new Rect(Screen.width - (Screen.width / 1.93f), (Screen.height / 4.2f), (Screen.width / 1.6f), (Screen.height / 4.0f)), "Time Over", GUI.skin.GetStyle("NormalTextFont"));
		} else if (SettingsGame.GetGameOverState() == 3) {
			GUI.Label(new Rect(Screen.width - (Screen.width / 1.88f), (Screen.height / 4.2f), (Screen.width / 1.6f), (Screen.height / 4.0f)), "Completed", GUI.skin.GetStyle("NormalTextFont"));
		}

		//							Performance RESULTS
		int myPerformance = SettingsGame.GetThisLevelPerformance();
		//BagsRight
		GUI.Label(new Rect((Screen.width / 1.6f), (Screen.height / 4.5f), (Screen.width / 3.8f), (Screen.height / 2f)), myPerformance + " / 100", GUI.skin.GetStyle("NormalTextFont"));
		//TimeLimit
		int fullTimeSeconds = SettingsGame.GetThisLevelTimeRemaining();
		// Splits whole seconds into the three two-digit fields of the label. For example, 135
		// seconds gives minutes 2 and seconds 15 and prints 02:15:00.
		int minutes = (fullTimeSeconds / 60);
		int seconds = fullTimeSeconds % 60;
		int fraction = (fullTimeSeconds*100) % 100;
		timeLimitText = String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		GUI.Label(new Rect(Screen.width - (Screen.width / 2.7f), (Screen.height / 3), (Screen.width / 3.8f), (Screen.height / 2f)), timeLimitText, GUI.skin.GetStyle("NormalTextFont"));
		//Stars
		StarsOnThisPerformance(SettingsGame.GetThisLevelStars());

		//							Performance RESULTS	ENDS

		if (GUI.Button(new Rect(5, (Screen.height / 1.5f), (Screen.width / 4.5f), (Screen.height / 3f)), String.Empty, GUI.skin.GetStyle("btnMenu"))) {
			// The menu button leaves the game-over state as it is; only replay and next reset it
			// to 0.
			mySoundManager.SendMessage("BtnClickSoundPlay");
			Application.LoadLevel("Mainmenu");
		}

		if (GUI.Button(new Rect((Screen.width / 1.3f), (Screen.height / 1.5f), (Screen.width / 4.5f), (Screen.height / 3f)), String.Empty, GUI.skin.GetStyle("btnReplay"))) {
			mySoundManager.SendMessage("BtnClickSoundPlay");
			// The reset comes before LoadLevel, and replay keeps the same level number.
			mySettings.SendMessage("SetGameOverState", 0);
			Application.LoadLevel("GamePlayScene");
		}

		// Next is drawn only for state 3; besides resetting the state, it raises the level by one
		// before reloading gameplay.
		if (SettingsGame.GetGameOverState() == 3) {
			if (GUI.Button(new Rect(Screen.width - (Screen.width / 1.6f), (Screen.height / 1.5f), (Screen.width / 4.5f), (Screen.height / 3f)), String.Empty, GUI.skin.GetStyle("btnNext"))) {
				mySoundManager.SendMessage("BtnClickSoundPlay");
				mySettings.SendMessage("SetGameOverState", 0);
				mySettings.SendMessage("SetGameLevel", (SettingsGame.GetGameLevel() + 1));
				Application.LoadLevel("GamePlayScene");
			}
		}
	}
	
	//StarsOnThisPerformance
	public virtual void  StarsOnThisPerformance (int stars)
	{
		// Draws three btnStar toggles in a row and turns on the first "stars" of them. The return
		// values are discarded, so clicks change nothing. The centre x is width/2.25, with
		// neighbours width/9.5 to either side and a square side of width/13. At 1280 wide that
		// gives about 569, 434 and 704, with a side of 98.
		if (stars == 3)	{
			// Screens taller than 868 pixels put the row at height/1.55 and shorter ones at
			// height/1.6; at 1080 tall that is about 697.
			if (Screen.height > 868) {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
			} else {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
			}
		} else if (stars == 2) {
			if (Screen.height > 868) {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
			} else {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
			}
		} else if (stars == 1) {
			if (Screen.height > 868) {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));	
			} else {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), true, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));	
			}
		} else if (stars == 0) {
			if (Screen.height > 868) {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.55f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
			} else {
				GUI.Toggle(new Rect((Screen.width / 2.25f) - (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
				GUI.Toggle(new Rect((Screen.width / 2.25f) + (Screen.width / 9.5f), (Screen.height / 1.6f), (Screen.width / 13), (Screen.width / 13)), false, String.Empty, GUI.skin.GetStyle("btnStar"));
			}
		} else
			print("----- GameOver - should not run -----");
	}
}
