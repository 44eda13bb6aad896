using UnityEngine;

/// <summary>
/// Simple example script that demonstrates how a unit health bar can be created.
/// Attach this script to the unit (the parent of the unit's model).
/// You can see how it's used by opening the example scene 'Example 8 (Unit HUD)'.
/// </summary>

[AddComponentMenu("NGUI/Examples/Add Unit HUD")]
public class AddUnitHUD : MonoBehaviour
{
	public GameObject prefab;

	/// <summary>
	/// Runs once: the component removes itself at the end whether or not a HUD was made.
	/// </summary>
	void Start ()
	{
		// If an instance of the prefab exists, create the healthbar
		if (prefab != null)
		{
			// Find a camera for this layer
			UICamera cam = UICamera.FindCameraForLayer(prefab.layer);

			// If a camera is found for this layer, use it to parent the health bar
			if (cam != null)
			{
				GameObject parent = cam.gameObject;

				// Try to find an anchor
				UIAnchor anchor = parent.GetComponent<UIAnchor>();
				if (anchor != null) parent = anchor.gameObject;

				// Create a new instance
				GameObject go = Instantiate(prefab) as GameObject;
				Transform t = go.transform;

				// Add this object to the list
				t.parent = parent.transform;
				// Local transform is reset after parenting so the instance sits at the parent's
				// origin with unit scale, whatever the prefab held.
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;

				// Initialize the health bar
				UnitHUD hud = go.GetComponent<UnitHUD>();
				// A prefab without UnitHUD is still placed but tracks nothing.
				if (hud != null) hud.target = transform;
			}
			else
			{
				Debug.LogWarning("No camera found for layer " + LayerMask.LayerToName(prefab.layer), gameObject);
			}
		}

		// We don't need this script anymore
		Destroy(this);
	}
}
