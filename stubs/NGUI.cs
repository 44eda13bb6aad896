// Stand-in for the NGUI interface kit: the widgets and helpers that the scripts use, with no
// drawing. A host sends OnClick, OnPress and OnDrag to the scripts by SendMessage.
using System;
using System.Linq;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	/// <summary>The UICamera whose Camera's cullingMask holds the layer, else null.</summary>
	public static UICamera FindCameraForLayer(int layer)
	{
		return Player.Live().OfType<UICamera>().FirstOrDefault(c => c.gameObject.GetComponent<Camera>() != null && (c.gameObject.GetComponent<Camera>().cullingMask & (1 << layer)) != 0);
	}
}

public class UIAnchor : MonoBehaviour
{
}

public class UIGrid : MonoBehaviour
{
	public int maxPerLine;
	public float cellWidth = 200, cellHeight = 200;

	/// <summary>Once enabled, lays the children out in rows, ordered by name.</summary>
	void OnEnable()
	{
		var list = transform.children.OrderBy(t => t.name, StringComparer.Ordinal).ToList();
		for (int i = 0; i < list.Count; i++)
		{
			int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
			list[i].localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0);
		}
	}
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color = new Color(1, 1, 1, 1);
}

public class UILabel : MonoBehaviour
{
	public string text;
	public Color color = new Color(1, 1, 1, 1);
}

public class UnitHUD : MonoBehaviour
{
	public Transform target;
}
