/*
 * Forwards a mouse click on this object to FindPath, passing its position truncated to integer x
 * and y.
 */
using UnityEngine;

public class Cube : MonoBehaviour
{

    public delegate void VoidDelegate(int x, int y);
    public VoidDelegate FindPath;

    void OnMouseDown()
    {
        if (FindPath != null)
            FindPath((int)this.transform.position.x, (int)this.transform.position.y);
    }
}
