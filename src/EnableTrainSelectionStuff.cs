/*
 * Activates the assigned Trainstuff object every time this component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableTrainSelectionStuff : MonoBehaviour
{
    public GameObject Trainstuff;
    private void OnEnable()
    {
        Trainstuff.SetActive(true);
    }
}
