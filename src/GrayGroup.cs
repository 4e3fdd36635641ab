using UnityEngine;
using UnityEngine.UI;

// Greys a whole UI group: every Image on an object and under it, inactive ones included.
public class GrayGroup : MonoBehaviour
{
	public bool Gray
	{
		set { SetGray(gameObject, value); }
	}

	public static void SetGray(GameObject go, bool gray)
	{
		foreach (var img in go.GetComponentsInChildren<Image>(true))
		{
			if (gray)
			{
				UIImageGray.SetUIGray(img);
			}
			else
			{
				UIImageGray.Recovery(img);
			}
		}
	}
}
