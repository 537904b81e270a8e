/*
 * Drives the scene through its public methods and frames, checking the one-line report and the
 * saved prefs after each step. Open sets the coins and resets unlockedTrain before the first
 * frame, so the scripts start from known prefs.
 */
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests share one class and run in turn.
public class MenuTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets a fresh scene. Earlier scenes'
    /// objects stay in GameObject.all, and RunFrame still updates them.
    /// </summary>
    readonly MenuScene scene = new();

    TrainSelectionScript menu => scene.trains;

    void Open(int totalCoins)
    {
        PlayerPrefs.SetInt("totalCoins", totalCoins);
        PlayerPrefs.SetInt("unlockedTrain", 0);
        // This first frame sends Awake, OnEnable, Start and one Update to every visible component.
        Time.RunFrame(2);
    }

    [Fact]
    public void OpeningShowsTheSavedCoinsOnTrainZero()
    {
        Open(1500);
        // On train 0 the expected line has neither Left nor a price.
        Assert.Equal("train 0, camera (0, 0, 0), coins 1500, shown: Right Select Healthbar", scene.Report());
    }

    [Fact]
    public void BrowsingRightShowsALockedTrainAndStopsAtTheLast()
    {
        Open(0);
        menu.Right_pressed();
        // The frame lets the camera move, so the report reads the second camera position.
        Time.RunFrame(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Selected_Train"));
        Assert.StartsWith("train 1, camera (10, 0, 0), coins 0, price 500, shown: Left Right Lock Unlock", scene.Report());
        menu.Right_pressed();
        menu.Right_pressed();
        menu.Right_pressed();
        // The presses go past the last train, yet it stays on train 3 with Right hidden; EndsWith
        // skips the camera, which no frame has moved.
        Assert.EndsWith("price 2000, shown: Left Lock Unlock Healthbar", scene.Report());
    }

    [Fact]
    public void BrowsingLeftGoesBackAndStopsAtTheFirst()
    {
        Open(0);
        menu.Right_pressed();
        menu.Left_pressed();
        menu.Left_pressed();
        Time.RunFrame(2);
        Assert.StartsWith("train 0, camera (0, 0, 0), coins 0, shown: Right", scene.Report());
    }

    [Fact]
    public void UnlockingTakesThePriceOffOnceAndUnlocksTheTrainsBelow()
    {
        Open(1000);
        menu.Right_pressed();
        menu.Right_pressed();
        // With 1000 coins and train 2 priced 1000, unlocking leaves 0 coins.
        menu.unlockTrain();
        Assert.Equal(2, PlayerPrefs.GetInt("unlockedTrain"));
        string unlocked = "coins 0, shown: Left Right Select Healthbar";
        Assert.EndsWith(unlocked, scene.Report());
        // Train 1 lies below the unlocked train 2, so it shows as unlocked too.
        menu.Left_pressed();
        Assert.EndsWith(unlocked, scene.Report());
        menu.Right_pressed();
        // Passing train 2 again takes no second payment.
        Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
    }

    [Fact]
    public void UnlockingWithoutEnoughCoinsOpensTheStore()
    {
        Open(499);
        menu.Right_pressed();
        // 499 is one short of train 1's price of 500, so nothing unlocks and the store shows.
        menu.unlockTrain();
        Assert.Equal(0, PlayerPrefs.GetInt("unlockedTrain"));
        Assert.EndsWith("coins 499, price 500, shown: Left Right Lock Unlock Store Healthbar", scene.Report());
    }

    [Fact]
    public void EnablingThePanelShowsTrainstuffEachTime()
    {
        scene.trainsPanel.SetActive(true);
        scene.trainstuff.SetActive(false);
        scene.trainsPanel.SetActive(false);
        // Showing the panel again sends OnEnable a second time, and trainstuff must come back.
        scene.trainsPanel.SetActive(true);
        Assert.True(scene.trainstuff.activeSelf);
    }

    [Fact]
    public void HealthBarHidesOnTheFrameAfterThePauseScreenShows()
    {
        Time.RunFrame(1);
        scene.pauseScreen.SetActive(true);
        // The healthbar is still shown, because only the next frame's Update reacts to the pause
        // screen.
        Assert.True(scene.healthBar.activeSelf);
        Time.RunFrame(1);
        Assert.False(scene.healthBar.activeSelf);
    }
}
