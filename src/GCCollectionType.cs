/*
 * Leaderboard scope where friends is 0 and global is 1.
 */
using UnityEngine;

public enum GCCollectionType {
		GLOBAL  = 1,
		FRIENDS = 0
}
