/*
 * Shows the victory panel when this finish zone is triggered, then wires the panel's menu and next
 * buttons to handlers. Each handler banks the level's points as coins, records a stage when more
 * remain, resets the per-stage kill and death counters, saves, and then loads either a stage or
 * the main menu before showing an interstitial ad. Both handlers rely on the stage counts that
 * Start caches.
 */
using UnityEngine.SceneManagement;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Analytics;
using admob;
using UnityEngine.UI;


namespace MoreMountains.CorgiEngine
{	
	/// <summary>
	/// An ButtonActivated ability, this class instructs the game to go to the Victory screen when hit.
	/// </summary>
	[AddComponentMenu("Corgi Engine/Spawn/Finish Level")]
	public class FinishLevel : ButtonActivated 
	{		
		/// <summary>
		/// Read once in Start; while stageCount is below allStageCount, finishing logs a completion
		/// event and adds a stage.
		/// </summary>
		int stageCount;
		int allStageCount;

		/// the level name (MainMenu by default)
		public string LevelName="MainMenu";
		
		
		void Start()
        {
			stageCount = DataManager.instance.getStageCount();
			allStageCount = MainmenuManager.Instance.StageLock.Length;
		}
		
		/// <summary>
		/// When this zone gets hit, you go to the victory screen
		/// </summary>
		public override void TriggerButtonAction()
		{
			// Stops here once the allowed uses are spent, so the panel is not reopened.
			if (!CheckNumberOfUses())
				return;
			base.TriggerButtonAction();

			//Handle syncing zone with other zones
			ZoneActivated();

			GUIManager.Instance.VictoryPanel.Open();
            GUIManager.Instance.VictoryPanel_Coin.text = GameManager.Instance.Points.ToString();
            
			if(DataManager.instance != null)
            {
				GUIManager.Instance.VictoryPanel_KillEnemy.text = DataManager.instance.getKillStage().ToString();
				GUIManager.Instance.VictoryPanel_dead.text = DataManager.instance.getDeadStage().ToString();
			}

			// The buttons route the player's choice back into this component's handlers.
			GUIManager.Instance.VictoryPanel_BtnMenu.onClick.AddListener(GotToMainMenu);
			GUIManager.Instance.VictoryPanel_BtnNext.onClick.AddListener(GoToNextLevel);

			GUIManager.Instance.VictoryPanel_clip.Play();
		}

		public virtual void GoToNextLevel()
        {

			if (DataManager.instance != null)
			{
				DataManager.instance.increaseCoin(GameManager.Instance.Points);

				// The comparison uses the counts cached in Start, not live values, so a stage
				// added here is not reflected until Start runs again.
				if (stageCount < allStageCount)
				{
					Analytics.CustomEvent("LevelComplete : " + SceneManager.GetActiveScene().name);
					DataManager.instance.addStage(SceneManager.GetActiveScene().buildIndex + 1);
				}

				DataManager.instance.resetDeadStage();
				DataManager.instance.resetKillStage();
				DataManager.instance.SaveGameData(true);
			}
			GameManager.Instance.SetPoints(0);

			// With buildIndex 5, 5 - 2 = 3 is checked against allStageCount, and if it passes,
			// "Stage_4" is loaded; otherwise the player returns to the main menu.
			if (SceneManager.GetActiveScene().buildIndex - 2 <= allStageCount)
            {
				// LevelManager is used when present; otherwise the scene loads through
				// LoadingSceneManager.
				if (LevelManager.Instance != null)
				{
					LevelManager.Instance.GotoLevel("Stage_" + (SceneManager.GetActiveScene().buildIndex - 1));
					Debug.Log("finish level - level manager");
				}
				else
				{
					LoadingSceneManager.LoadScene("Stage_" + (SceneManager.GetActiveScene().buildIndex - 1));
					Debug.Log("finish level - loadingscene");
				}
				admobInterstitial.Instance.showIntertitial();
			}
            else
            {
				GotToMainMenu();
			}
		}
		/// <summary>
		/// Runs the same save steps as GoToNextLevel, but always loads the main menu.
		/// </summary>
		public virtual void GotToMainMenu()
		{
			//SaveData:
			if (DataManager.instance != null )
			{
				DataManager.instance.increaseCoin (GameManager.Instance.Points);

				if (stageCount < allStageCount)
				{
					Analytics.CustomEvent("LevelComplete : " + SceneManager.GetActiveScene().name);
					DataManager.instance.addStage(SceneManager.GetActiveScene().buildIndex + 1);
				}

				DataManager.instance.resetDeadStage();
				DataManager.instance.resetKillStage();
				DataManager.instance.SaveGameData(true);
			}
			GameManager.Instance.SetPoints (0);

			if (LevelManager.Instance != null)
			{
				LevelManager.Instance.GotoLevel ("MainMenu");
				Debug.Log("finish level - level manager");
            }
			else
            {
				LoadingSceneManager.LoadScene("MainMenu");
				Debug.Log("finish level - loadingscene");
			}

			admobInterstitial.Instance.showIntertitial();
		}
	}
}
