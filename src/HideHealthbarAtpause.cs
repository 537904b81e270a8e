/*
 * Hides this object once the Pause object is active in the hierarchy; nothing here shows it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideHealthbarAtpause : MonoBehaviour
{
    public GameObject Pause;
    void Update()
    {
        if (Pause.activeInHierarchy == true)
        {
            gameObject.SetActive(false);
        }
    }
}
