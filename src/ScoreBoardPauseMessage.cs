using UnityEngine;

/// <summary>
/// Countdowns, in seconds, of the message shown between rounds.
/// </summary>
public class ScoreBoardPauseMessage : MonoBehaviour
{
	public int countdownTimeForPlayFreeForAll = 10;
	public int countdownTimeForPlayTeams = 10;
	public int countdownTimeForPractice = 10;
}
