/*
 * Lists six possible dialog outcomes, from yes and no through to closed.
 */
using UnityEngine;

	public enum AndroidDialogResult {
		YES,
		NO,
		RATED,
		REMIND,
		DECLINED,
		CLOSED
	}
