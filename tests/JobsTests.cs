// One test for each job of ../shared/JOBS.md, run through the start (example/) as the README gives it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobsTests
{
	private const string StoreUrl = "OpenURL https://play.google.com/store/apps/developer?id=LorleLor";
	/// <summary>
	/// Made once per test run in a fresh temporary folder and shared by every test, which is why
	/// the unlock test deletes it first.
	/// </summary>
	private static readonly string levelsFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Levels.txt");

	//Run
	private static string Run (params string[] args)
	{
		// PlayerPrefs, Object's live list and the Program statics outlast each call, so values
		// stored by one test stay visible to the next; hence parallel test runs are off.
		Application.persistentDataPath = Path.GetDirectoryName(levelsFile);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	[Fact]
	public void LoadingWaitsOneSecondThenLoadsGamePlay ()
	{
		Stopwatch watch = Stopwatch.StartNew();
		string output = Run("Loading");
		// Real time must pass, because Program.Load serves each WaitForSeconds with Thread.Sleep.
		Assert.True(watch.ElapsedMilliseconds >= 1000);
		Assert.Contains("LoadingScene yield wait End" + Environment.NewLine + "Scene GamePlayScene", output);
	}

	[Theory]
	[InlineData("Mainmenu", 1, true)]
	[InlineData("GameOver", 1, true)]
	[InlineData("Mainmenu", 0, false)]
	public void MenuAndGameOverPlayMusicOneWhileSoundIsOn (string scene, int isSound, bool plays)
	{
		string output = Run(scene, "IsSound=" + isSound, "GameOverState=2");
		Assert.Equal(plays, output.Contains("Play MenuMusic"));
	}

	[Fact]
	public void PlayClicksAndLoadsSelectLevel ()
	{
		// The point 500,250 on the 800 by 480 screen must hit Play; SelectLevel has no built
		// script, so nothing runs after the load.
		string output = Run("Mainmenu", "IsSound=1", "500,250");
		Assert.Contains("PlayOneShot Click", output);
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("400,400")]
	[InlineData("650,400")]
	public void MoreGamesAndCreditsClickAndOpenTheStore (string click)
	{
		string output = Run("Mainmenu", "IsSound=1", click);
		Assert.Contains("PlayOneShot Click", output);
		Assert.Contains(StoreUrl, output);
	}

	[Theory]
	[InlineData(1, "Toggle toggle (0, 320, 133, 145) True", "Stop MenuMusic", false)]
	[InlineData(0, "Toggle toggle (0, 320, 133, 145) False", "Play MenuMusic", true)]
	public void SoundToggleShowsTheSettingAndFlipsIt (int isSound, string toggle, string music, bool clickSound)
	{
		// The toggle is printed before the click flips it, so its line shows the old value, and
		// 50,400 falls inside (0, 320, 133, 145) because 0 ≤ 50 < 133 and 320 ≤ 400 < 465.
		string output = Run("Mainmenu", "IsSound=" + isSound, "50,400");
		Assert.Contains(toggle, output);
		Assert.Equal(1 - isSound, PlayerPrefs.GetInt("IsSound", -1));
		Assert.Contains(music, output);
		Assert.Equal(clickSound, output.Contains("PlayOneShot Click"));
	}

	[Theory]
	[InlineData(9, 1)]
	[InlineData(10, 2)]
	[InlineData(17, 3)]
	[InlineData(25, 4)]
	public void GarageKeepsOnlyTheCarForTheLevel (int level, int carNum)
	{
		// Levels 9, 10, 17 and 25 must select cars 1 to 4 in turn, and every other car object must
		// be destroyed.
		string output = Run("GamePlayScene", "GameLevel=" + level);
		Assert.Equal(carNum, SettingsGame.GetSelectedCarNum());
		for (int car = 1; car <= 4; car++)
			Assert.Equal(car != carNum, output.Contains("Destroy Car" + car));
	}

	[Theory]
	[InlineData(1, 0, "Luggage Dropped")]
	[InlineData(2, 1, "Time Over")]
	[InlineData(3, 3, "Completed")]
	[InlineData(3, 2, "Completed")]
	public void GameOverShowsTheResults (int state, int stars, string heading)
	{
		// The trailing 0,0 gives the one OnGUI frame that prints the results; a stored time of 75
		// must appear as 01:15:00.
		string output = Run("GameOver", "GameLevel=30", "GameOverState=" + state, "ThisLevelPerformance=80", "ThisLevelTimeRemaining=75", "ThisLevelStars=" + stars, "0,0");
		Assert.Contains(heading, output);
		Assert.Contains("80 / 100", output);
		Assert.Contains("01:15:00", output);
		// Counts the star toggles drawn as on; the count must equal the stored stars.
		Assert.Equal(stars, output.Split('\n').Count(line => line.StartsWith("Toggle btnStar") && line.Contains("True")));
	}

	[Theory]
	[InlineData(3, 5, 5, 6)]
	[InlineData(2, 5, 5, 5)]
	[InlineData(3, 5, 8, 8)]
	[InlineData(3, 30, 30, 30)]
	public void CompletedLevelUnlocksTheNextOnce (int state, int level, int unlocked, int unlockedAfter)
	{
		File.Delete(levelsFile);
		Run("GameOver", "GameOverState=" + state, "GameLevel=" + level, "GameLevelsUnlocked=" + unlocked);
		Assert.Equal(unlockedAfter, SettingsGame.GetGameLevelsUnlocked());
		// When the count rose, the file must hold exactly the new count and a newline; otherwise
		// it must be untouched. For example, completing level 5 with 5 unlocked gives 6, while 8
		// unlocked, or level 30 of 30, stays the same.
		Assert.Equal(unlockedAfter != unlocked, File.Exists(levelsFile) && File.ReadAllText(levelsFile) == unlockedAfter + Environment.NewLine);
	}

	[Theory]
	[InlineData("50,400", 3, "Mainmenu", 3, 7)]
	[InlineData("700,400", 2, "GamePlayScene", 0, 7)]
	[InlineData("350,400", 3, "GamePlayScene", 0, 8)]
	[InlineData("350,400", 2, "GameOver", 2, 7)]
	public void AfterTheLevelButtonsClickAndLoad (string click, int state, string scene, int stateAfter, int levelAfter)
	{
		// The click at 350,400 hits btnNext, which is drawn only for state 3 and moves to level 8;
		// with state 2 the same click loads nothing and plays no click.
		string output = Run("GameOver", "IsSound=1", "GameLevel=7", "GameLevelsUnlocked=30", "GameOverState=" + state, click);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(stateAfter, SettingsGame.GetGameOverState());
		Assert.Equal(levelAfter, SettingsGame.GetGameLevel());
		Assert.Equal(scene != "GameOver", output.Contains("PlayOneShot Click"));
		Assert.Equal(state == 3, output.Contains("btnNext"));
	}
}
