/*
 * Lists four outcomes of an in-app purchase resolution, with success first.
 */
using UnityEngine;

public enum GADInAppResolution {
	RESOLUTION_SUCCESS,
	RESOLUTION_FAILURE,
	RESOLUTION_INVALID_PRODUCT,
	RESOLUTION_CANCELLED
}
