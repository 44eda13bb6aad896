/*
 * Log levels ordered from verbose (0) up to error (3).
 */
using UnityEngine;

	public enum GPLogLevel
	{
		VERBOSE,
		INFO,
		WARNING,
		ERROR
	}
