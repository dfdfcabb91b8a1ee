// Plays one stage as Unity would: dotnet run -- <stage scene> <points> <kills> <deaths> next|menu
using admob;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main(string[] args)
	{
		// Build indexes follow array positions: MainMenu is 2 and Stage_1 to Stage_3 are 3 to 5,
		// while the two empty entries fill indexes 0 and 1.
		SceneManager.scenesInBuild = new[] { "", "", "MainMenu", "Stage_1", "Stage_2", "Stage_3" };
		SceneManager.LoadScene(args[0]);
		// Constructing these runs Awake through the MonoBehaviour stub, which sets their static
		// instances; object initializers assign afterwards, so the kill and death counts from args
		// replace anything Awake set.
		new MainmenuManager { StageLock = new GameObject[2] };
		new DataManager { killStage = int.Parse(args[2]), deadStage = int.Parse(args[3]) };
		GUIManager gui = GUIManager.Instance = new GUIManager();
		GameManager.Instance = new GameManager { Points = int.Parse(args[1]) };
		LevelManager.Instance = new LevelManager();
		admobInterstitial.Instance = new admobInterstitial();

		// Runs the level-end action once; the next line prints the victory panel texts it filled.
		new FinishLevel().TriggerButtonAction();
		Debug.Log("coins " + gui.VictoryPanel_Coin.text + ", kills " + gui.VictoryPanel_KillEnemy.text + ", deaths " + gui.VictoryPanel_dead.text);
		(args[4] == "next" ? gui.VictoryPanel_BtnNext : gui.VictoryPanel_BtnMenu).onClick.Invoke();
		Debug.Log(SceneManager.GetActiveScene().name + ", coins " + DataManager.instance.coin + ", stages " + string.Join(" ", DataManager.instance.stages));
	}
}
