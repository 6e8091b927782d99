/*
 * Holds a tournament target's time, ball, score and goal values, each defaulting to -1.
 */
using UnityEngine;

public class TournamentTarget : MonoBehaviour {

	public int time = -1;
	public int balls = -1; 
	public int score = -1;
	public int goals = -1;

	public TournamentTarget(int _time = -1, int _balls = -1,int _score = -1, int _goals = -1)
	{
		time = _time;
		balls = _balls;
		score = _score;
		goals = _goals;
	}
}
