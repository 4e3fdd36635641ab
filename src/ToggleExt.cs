/*
 * Keeps two groups of objects in step with the Toggle on the same object: the foreground objects
 * are active while the toggle is on, and the background objects while it is off. Awake subscribes
 * to value changes and applies the state once, so the starting isOn value shows before any click.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class ToggleExt : MonoBehaviour
{
    public GameObject BackgroundObj;

    public GameObject BG1;

    public GameObject BG2;

    public GameObject ForegroundObj;

    public GameObject FG1;

    public GameObject FG2;

    private Toggle toggle;

    private void Awake()
    {
        toggle = GetComponent<Toggle>();
        toggle.onValueChanged.AddListener(OnValueChanged);
        FreshState();
    }

    private void OnValueChanged(bool on)
    {
        FreshState();
    }

    private void FreshState()
    {
        // Each slot is optional, and unset fields are skipped, so any mix of the six objects
        // works.
        if (ForegroundObj != null)
        {
            ForegroundObj.SetActive(toggle.isOn);
        }
        if (FG1 != null)
        {
            FG1.SetActive(toggle.isOn);
        }
        if (FG2 != null)
        {
            FG2.SetActive(toggle.isOn);
        }
        if (BackgroundObj != null)
        {
            BackgroundObj.SetActive(!toggle.isOn);
        }
        if (BG1 != null)
        {
            BG1.SetActive(!toggle.isOn);
        }
        if (BG2 != null)
        {
            BG2.SetActive(!toggle.isOn);
        }
    }

}
