/*
 * Holds the lock image, select and unlock buttons, and store screen, reached through msh once
 * Awake has run; LoadStore shows the store.
 */
using UnityEngine;

public class Menus_Script_Handler : MonoBehaviour
{
    public GameObject lockImage;
    public GameObject selectButton;
    public GameObject unlockTrain_Button;
    public GameObject storeScreen;

    public static Menus_Script_Handler msh;

    void Awake()
    {
        msh = this;
    }

    public void LoadStore()
    {
        storeScreen.SetActive(true);
    }
}
