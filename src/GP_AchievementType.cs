/*
 * Four small enums for achievement type and state, leaderboard time span and collection, each
 * numbered from 0.
 */
using UnityEngine;

public enum GPAchievementType {
	TYPE_STANDARD 			= 0,
	TYPE_INCREMENTAL 		= 1
}


public enum GPAchievementState {
	STATE_UNLOCKED 			= 0,
	STATE_REVEALED 			= 1,
	STATE_HIDDEN 			= 2
}


public enum GPBoardTimeSpan {
	TODAY 		= 0,
	WEEK 		= 1,
	ALL_TIME 	= 2
}

public enum GPCollectionType {
	GLOBAL 		= 0,
	FRIENDS 	= 1
}
