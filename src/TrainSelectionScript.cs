/*
 * Runs a train selection screen with four slots, indexes 0 to 3. The left and right presses tween
 * the camera between camerapositions, save the index under "Selected_Train" and hide the arrow at
 * either end. Each press then calls unlockLock_Check, which compares the index with the saved
 * "unlockedTrain" value and switches the lock image, select button and unlock button on
 * Menus_Script_Handler.msh. unlockTrain buys the current train through MyStoreHandler and
 * refreshes the coin text, or opens the store if the purchase fails.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TrainSelectionScript : MonoBehaviour
{
    /// <summary>
    /// Needs at least four entries, since the presses index it up to 3.
    /// </summary>
    public Transform[] camerapositions;
    public GameObject mainCamera;
    /// <summary>
    /// The presses keep this between 0 and 3.
    /// </summary>
    public int CurrentTrainNumber;
    public GameObject leftbutton;
    public GameObject rightbutton;

    //Unlock mechanism stuff
    public int unlockedTrain;
    //Game Total coins
    public int totalEarned_Coins;
    public Text totalCoins_Text;
    /// <summary>
    /// Shows the cost of the current train; its parent object is visible only while that train is
    /// locked.
    /// </summary>
    public Text coinsRequired;

    public static TrainSelectionScript myTrainSel;

    // Start is called before the first frame update
    void Start()
    {
        // Needs MyStoreHandler.myStoreInstance to be set before this Start runs.
        totalEarned_Coins = MyStoreHandler.myStoreInstance.getTotalCoins();
        totalCoins_Text.text = totalEarned_Coins.ToString();

        // With no saved key this is 0, so train 0 counts as unlocked on a first run.
        unlockedTrain = PlayerPrefs.GetInt("unlockedTrain");
        Debug.Log("Start() => UnlockedtrainNo: " + unlockedTrain);
        // With the index fixed at 0, the right arrow is shown, the left arrow is hidden and train
        // 0 is shown as selectable.
        CurrentTrainNumber = 0;

        if (CurrentTrainNumber == 3)
        {
            rightbutton.SetActive(false);

        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }

        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);
    
            Menus_Script_Handler.msh.lockImage.SetActive(false);
            Menus_Script_Handler.msh.selectButton.SetActive(true);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(false);
        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }

    }
    public void unlockLock_Check()
    {
        unlockedTrain = PlayerPrefs.GetInt("unlockedTrain");
        Debug.Log("unlocked_Check() => UnlockedtrainNo: " + unlockedTrain);
        Debug.Log("unlocked_Check() => CurrentTrainNumber: " + CurrentTrainNumber);
        // Only one highest index is stored, so every train at or below it counts as unlocked. For
        // example, with unlockedTrain 1 and CurrentTrainNumber 2, the locked branch runs.
        if (CurrentTrainNumber <= unlockedTrain)
        {
            Debug.Log("Unlock Check");
            Menus_Script_Handler.msh.lockImage.SetActive(false);
            Menus_Script_Handler.msh.selectButton.SetActive(true);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(false);
            coinsRequired.transform.parent.transform.gameObject.SetActive(false);

            // The cost text is filled in even though its panel was just hidden.
            coinsRequired.text = MyStoreHandler.myStoreInstance.returnCostOfProduct(CurrentTrainNumber).ToString();
        }
        else
        {
            Menus_Script_Handler.msh.lockImage.SetActive(true);
            Menus_Script_Handler.msh.selectButton.SetActive(false);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(true);
            coinsRequired.transform.parent.transform.gameObject.SetActive(true);

            coinsRequired.text = MyStoreHandler.myStoreInstance.returnCostOfProduct(CurrentTrainNumber).ToString();
        }

    }
    public void unlockTrain()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
                
        // The bool result picks the path: true unlocks the train and updates the coins, false
        // opens the store.
        if( MyStoreHandler.myStoreInstance.buyProduct(CurrentTrainNumber) )
        {
            // Stores the bought index as the highest unlocked one, so the check below takes the
            // unlocked branch.
            PlayerPrefs.SetInt("unlockedTrain", CurrentTrainNumber);
            unlockedTrain = PlayerPrefs.GetInt("unlockedTrain");
            unlockLock_Check();

            print(totalEarned_Coins - MyStoreHandler.myStoreInstance.returnCostOfProduct(CurrentTrainNumber));

            // The new balance comes from the cached total minus the cost, for example 500 − 200 =
            // 300. It is then read back at the next step for the label.
            MyStoreHandler.myStoreInstance.setTotalCoins((totalEarned_Coins) - MyStoreHandler.myStoreInstance.returnCostOfProduct(CurrentTrainNumber));

            totalEarned_Coins = MyStoreHandler.myStoreInstance.getTotalCoins();
            totalCoins_Text.text = totalEarned_Coins.ToString();   


        }
        else
        {
            Menus_Script_Handler.msh.LoadStore();
        }
    }
    public void Right_pressed()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }


        // At index 3 nothing moves, but the index is still saved and the UI refreshed. The camera
        // tween takes 2 seconds and is started before the index changes.
        if (CurrentTrainNumber >= 0 && CurrentTrainNumber < 3)
        {
            iTween.MoveTo(mainCamera, camerapositions[CurrentTrainNumber + 1].position, 2);
            CurrentTrainNumber = CurrentTrainNumber + 1;
        }

        // Saved on every press, even when the train shown is still locked.
        PlayerPrefs.SetInt("Selected_Train", CurrentTrainNumber);
        
        if (CurrentTrainNumber == 3)
        {
            rightbutton.SetActive(false);

        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }

        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);

        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }


        Debug.Log("Right pressed");
        // Refreshes the lock UI for the new index.
        unlockLock_Check();


    }

    public void Left_pressed()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }

        // Mirrors the right press, so at index 0 the camera stays where it is.
        if (CurrentTrainNumber > 0 && CurrentTrainNumber <= 3)
        {
            iTween.MoveTo(mainCamera, camerapositions[CurrentTrainNumber - 1].position, 2);
            CurrentTrainNumber = CurrentTrainNumber - 1;
        }
        
        PlayerPrefs.SetInt("Selected_Train", CurrentTrainNumber);

        if (CurrentTrainNumber == 3)
        {
            rightbutton.SetActive(false);

        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }

        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);

        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }
        Debug.Log("Left pressed");
        unlockLock_Check();
    }
}
