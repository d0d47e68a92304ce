using UnityEngine;

/// <summary>
/// Counts the level's time limit down. At zero the time is up and the level fails. It stops once
/// the level is over.
/// </summary>
public class TimeManager : MonoBehaviour
{
	public static bool timerfalse;
	public float TimeLeft = 120f;

	void Awake()
	{
		timerfalse = false;
	}

	void Update()
	{
		if (StaticVariables.sv_levelComplete || StaticVariables.sv_levelFailed)
		{
			enabled = false;
			return;
		}
		TimeLeft -= Time.deltaTime;
		if (TimeLeft <= 0)
		{
			timerfalse = true;
			StaticVariables.sv_levelFailed = true;
			GameManager.Instance.LevelFail();
			enabled = false;
		}
	}
}
