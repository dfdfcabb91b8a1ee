// Plain stand-ins for Unity, the platformer engine and the ad plug-in: only what FinishLevel calls.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class MonoBehaviour
	{
		public MonoBehaviour()
		{
			// Awake then Start run at once inside the constructor here, and only when non-public;
			// Unity calls them itself, public or not, and MonoBehaviours are not made with new
			// there.
			foreach (string message in new[] { "Awake", "Start" })
				GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class GameObject { }

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class AudioSource
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public static class Application
	{
		public static string persistentDataPath = ".";
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static string[] scenesInBuild;
		static Scene activeScene;

		public static Scene GetActiveScene() { return activeScene; }

		public static void LoadScene(string sceneName)
		{
			// The active scene changes at once here, whereas Unity completes LoadScene in the next
			// frame.
			activeScene = new Scene { name = sceneName, buildIndex = Array.IndexOf(scenesInBuild, sceneName) };
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) { Debug.Log(customEventName); }
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}

	public class Button
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			Action calls;
			public void AddListener(Action call) { calls += call; }
			public void Invoke() { calls?.Invoke(); }
		}
	}
}

namespace MoreMountains.Tools
{
	public static class LoadingSceneManager
	{
		public static void LoadScene(string sceneToLoad) { UnityEngine.SceneManagement.SceneManager.LoadScene(sceneToLoad); }
	}
}

namespace MoreMountains.CorgiEngine
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ButtonActivated : MonoBehaviour
	{
		public int UsesLeft = 1;
		public virtual void TriggerButtonAction() { }
		public bool CheckNumberOfUses() { return UsesLeft > 0; }
		public void ZoneActivated() { UsesLeft--; }
	}

	public class Panel
	{
		public bool IsOpen;
		public void Open() { IsOpen = true; }
	}

	public class GUIManager
	{
		public static GUIManager Instance;
		public Panel VictoryPanel = new Panel();
		public Text VictoryPanel_Coin = new Text(), VictoryPanel_KillEnemy = new Text(), VictoryPanel_dead = new Text();
		public Button VictoryPanel_BtnMenu = new Button(), VictoryPanel_BtnNext = new Button();
		public AudioSource VictoryPanel_clip = new AudioSource();
	}

	public class GameManager
	{
		public static GameManager Instance;
		public int Points;
		public void SetPoints(int points) { Points = points; }
	}

	public class LevelManager
	{
		public static LevelManager Instance;
		public void GotoLevel(string levelName) { Tools.LoadingSceneManager.LoadScene(levelName); }
	}
}

namespace admob
{
	public class admobInterstitial
	{
		public static admobInterstitial Instance;
		public void showIntertitial() { UnityEngine.Debug.Log("interstitial ad asked for"); }
	}
}
