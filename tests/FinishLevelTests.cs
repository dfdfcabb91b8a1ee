/*
 * Drives Program.Main with argument strings and checks the victory panel, the scene reached and
 * the save file. The constructor gives each test its own temporary save folder, so runs within one
 * test share saved coins and stages while tests stay apart.
 */
using System.IO;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FinishLevelTests
{
	public FinishLevelTests()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	static string SaveFile()
	{
		return File.ReadAllText(Path.Combine(Application.persistentDataPath, "gamedata.txt"));
	}

	[Fact]
	public void VictoryPanelThenMainMenu()
	{
		Program.Main("Stage_1 25 3 1 menu".Split());
		GUIManager gui = GUIManager.Instance;
		Assert.Equal(new[] { "25", "3", "1" }, new[] { gui.VictoryPanel_Coin.text, gui.VictoryPanel_KillEnemy.text, gui.VictoryPanel_dead.text });
		Assert.True(gui.VictoryPanel.IsOpen && gui.VictoryPanel_clip.isPlaying);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.Equal("25 4", SaveFile());

		GUIManager.Instance = new GUIManager();
		// With no uses left, the fresh GUIManager's victory panel is expected to stay closed.
		new FinishLevel { UsesLeft = 0 }.TriggerButtonAction();
		Assert.False(GUIManager.Instance.VictoryPanel.IsOpen);
	}

	[Fact]
	public void NextUntilLastStage()
	{
		Program.Main("Stage_1 25 3 1 next".Split());
		// Points, kill count and death count must all be back at zero.
		Assert.Equal(0, GameManager.Instance.Points + DataManager.instance.killStage + DataManager.instance.deadStage);

		Program.Main("Stage_1 5 0 0 next".Split());
		Program.Main("Stage_2 10 0 0 next".Split());
		Program.Main("Stage_3 7 0 0 next".Split());
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		// 47 is 25+5+10+7 carried between runs through the save file; stage numbers appear once
		// each, since addStage skips repeats.
		Assert.Equal("47 4 5", SaveFile());

		Program.Main("Stage_1 0 0 0 next".Split());
		Assert.Equal("Stage_2", SceneManager.GetActiveScene().name);
	}
}
