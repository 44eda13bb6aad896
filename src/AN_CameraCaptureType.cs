/*
 * Enumerates two camera capture modes, a small thumbnail or a full-size photo.
 */
using UnityEngine;

public enum AN_CameraCaptureType  {
	Thumbnail,
	FullSizePhoto
}
