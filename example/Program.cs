/*
 * Runs the menu from command-line words. Every key=value word is first saved as an integer player
 * pref, then one frame shows the opening state. Each known word then clicks a button or shows a
 * panel, followed by another frame and report.
 */
using System;
using System.Linq;
using UnityEngine;

// The host's part: key=value sets a saved player pref, other words are done in order.
MenuScene scene = new();
TrainSelectionScript menu = scene.trains;
// A word with two '=' splits into three parts, so it is neither saved here nor reported as unknown
// below.
foreach (string[] pref in args.Select(a => a.Split('=')).Where(p => p.Length == 2))
{
    // A value that is not an integer makes int.Parse throw and ends the run.
    PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
}
Show("open");
foreach (string word in args)
{
    Action action = word switch
    {
        "right" => () => Click(menu.rightbutton, menu.Right_pressed),
        "left" => () => Click(menu.leftbutton, menu.Left_pressed),
        "unlock" => () => Click(scene.menus.unlockTrain_Button, menu.unlockTrain),
        "trains" => () => scene.trainsPanel.SetActive(true),
        "pause" => () => scene.pauseScreen.SetActive(true),
        _ => null
    };
    if (action != null)
    {
        action();
        Show(word);
    }
    else if (!word.Contains('='))
    {
        Console.WriteLine("Unknown word, skipped: " + word);
    }
}

void Click(GameObject button, Action handler)
{
    if (button.activeInHierarchy)
    {
        handler();
    }
    else
    {
        Console.WriteLine(button.name + " is hidden.");
    }
}

// Two seconds, the time a camera glide takes.
void Show(string word)
{
    Time.RunFrame(2);
    Console.WriteLine("[" + word + "] " + scene.Report());
}
