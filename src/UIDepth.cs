/*
 * Sets the sorting order of the renderers on this object and its active children to order, once at
 * Start.
 */
using UnityEngine;

public class UIDepth : MonoBehaviour
{
	public int order;

	void Start()
	{
		Renderer[] all = this.GetComponentsInChildren<Renderer>();
		foreach (Renderer R in all)
		{
			R.sortingOrder = order;
		}
	}
}
