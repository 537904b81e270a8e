/*
 * Builds the menu scene the scripts expect, out of plain objects. One Menu object carries the
 * store, menu, sound and train-selection components, and their fields are wired to buttons, texts,
 * a camera and four camera positions. Objects that must start out of view come from Hidden. No
 * Awake or Start runs while the scene is built, because the engine here sends them only when a
 * frame runs or an object is activated. Callers therefore run Time.RunFrame before reading Report.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds the menu as the scene would, and tells what the screen shows.
public class MenuScene
{
    public readonly TrainSelectionScript trains;
    public readonly Menus_Script_Handler menus;
    public readonly GameObject trainsPanel, trainstuff, pauseScreen, healthBar;

    public MenuScene()
    {
        // In the first frame, Awake runs in the order components were added, so the store, menu
        // and sound statics are set before TrainSelectionScript's Awake.
        GameObject menu = new("Menu");
        menu.AddComponent<MyStoreHandler>();
        menus = menu.AddComponent<Menus_Script_Handler>();
        SoundManager_Script sound = menu.AddComponent<SoundManager_Script>();
        sound.audioSource = menu.AddComponent<AudioSource>();
        sound.buttonClick = new AudioClip { name = "click" };
        trains = menu.AddComponent<TrainSelectionScript>();

        trains.camerapositions = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            trains.camerapositions[i] = new GameObject("Camera position").transform;
            // Positions sit 10 apart on x (0, 10, 20, 30), so train 1's camera reads (10, 0, 0).
            trains.camerapositions[i].position = new Vector3(10 * i, 0, 0);
        }
        trains.mainCamera = new("Camera");
        trains.mainCamera.transform.position = trains.camerapositions[0].position;
        trains.leftbutton = new("Left");
        trains.rightbutton = new("Right");
        trains.totalCoins_Text = new GameObject("Coins").AddComponent<Text>();
        trains.coinsRequired = new GameObject("Price").AddComponent<Text>();
        // The price text stays active itself, but Report shows the price only while this parent
        // label is active.
        trains.coinsRequired.transform.parent = Hidden("Price label").transform;

        menus.lockImage = new("Lock");
        menus.selectButton = new("Select");
        menus.unlockTrain_Button = new("Unlock");
        menus.storeScreen = Hidden("Store");

        trainstuff = Hidden("Trainstuff");
        trainsPanel = Hidden("Panel");
        // The panel starts hidden, so this component gets its Awake and OnEnable only when the
        // panel is activated.
        trainsPanel.AddComponent<EnableTrainSelectionStuff>().Trainstuff = trainstuff;
        pauseScreen = Hidden("Pause");
        healthBar = new("Healthbar");
        healthBar.AddComponent<HideHealthbarAtpause>().Pause = pauseScreen;
    }

    static GameObject Hidden(string name)
    {
        GameObject gameObject = new(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    public string Report()
    {
        // With the label active and the text "500", this gives ", price 500"; with the label
        // hidden, it gives nothing.
        string price = trains.coinsRequired.transform.parent.gameObject.activeInHierarchy ? ", price " + trains.coinsRequired.text : "";
        // This order fixes the order of names after "shown:", and the tests compare that text
        // exactly.
        GameObject[] objects = { trains.leftbutton, trains.rightbutton, menus.lockImage, menus.selectButton, menus.unlockTrain_Button, menus.storeScreen, trainstuff, healthBar };
        string shown = string.Join(" ", objects.Where(o => o.activeInHierarchy).Select(o => o.name));
        return $"train {trains.CurrentTrainNumber}, camera {trains.mainCamera.transform.position}, coins {trains.totalCoins_Text.text}{price}, shown: {shown}";
    }
}
