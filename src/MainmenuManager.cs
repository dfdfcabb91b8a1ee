/*
 * Exposes the main menu's stage lock objects through a static instance set in Awake.
 */
using UnityEngine;

public class MainmenuManager : MonoBehaviour
{
	public static MainmenuManager Instance;
	public GameObject[] StageLock;

	void Awake()
	{
		Instance = this;
	}
}
