/*
 * When makeQuick is set, Start makes a round winnable with one point. It also caps the
 * winner-animation countdowns of all three modes at limitWinnerAnimationTo.
 */
using UnityEngine;

public class MakeQuickGame : MonoBehaviour 
{
	public bool makeQuick = false;

	//Countdowns for the winner's animation
	public ScoreBoardPauseMessage finalMessage;
	public int limitWinnerAnimationTo = 5;

	void Start ()
	{
		if (makeQuick)
		{
			GlobalData.pointsPerPlayerToWinRound = 1;
			finalMessage.countdownTimeForPlayFreeForAll = limitWinnerAnimationTo;
			finalMessage.countdownTimeForPlayTeams = limitWinnerAnimationTo;
			finalMessage.countdownTimeForPractice = limitWinnerAnimationTo;
		}
	}
}
