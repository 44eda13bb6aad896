/*
 * Leaderboard time spans: 0 is today, 1 is week, 2 is all time.
 */
using UnityEngine;

public enum GCBoardTimeSpan
	{
		ALL_TIME = 2 ,
		WEEK     = 1 ,
		TODAY    = 0

}
