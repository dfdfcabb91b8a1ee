/*
 * Holds coins, cleared stage numbers and per-stage kill and death counts in one instance reached
 * through a static field. Awake reads a file of space-separated integers, coins first and stage
 * numbers after, and SaveGameData writes the same layout, so "47 4 5" is 47 coins and stages 4 and
 * 5.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class DataManager : MonoBehaviour
{
	public static DataManager instance;

	public int coin;
	public List<int> stages = new List<int>();
	public int killStage;
	public int deadStage;

	string SavePath { get { return Path.Combine(Application.persistentDataPath, "gamedata.txt"); } }

	void Awake()
	{
		instance = this;
		if (File.Exists(SavePath))
		{
			// A file that is empty or holds non-numeric text makes int.Parse throw here.
			int[] data = File.ReadAllText(SavePath).Split(' ').Select(int.Parse).ToArray();
			coin = data[0];
			stages.AddRange(data.Skip(1));
		}
	}

	public int getStageCount() { return stages.Count; }

	public void addStage(int stage)
	{
		// Stage numbers already listed are ignored, so each appears once.
		if (!stages.Contains(stage))
			stages.Add(stage);
	}

	public void increaseCoin(int amount) { coin += amount; }
	public int getKillStage() { return killStage; }
	public int getDeadStage() { return deadStage; }
	public void resetKillStage() { killStage = 0; }
	public void resetDeadStage() { deadStage = 0; }

	public void SaveGameData(bool save)
	{
		if (save)
			File.WriteAllText(SavePath, string.Join(" ", stages.Prepend(coin)));
	}
}
