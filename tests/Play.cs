using UnityEngine;
using Xunit;

// Drives the host in-process, as a player at the console would; a script exception fails the test.
public class Play
{
    readonly Host host;
    public string screen;

    public Play(string scene, int free_or_not = 0)
    {
        PlayerPrefs.file = null;
        ApplicationModel.menu_3 = ApplicationModel.create_new_car = ApplicationModel.driver_start = false;
        ApplicationModel.menu_level = 0;
        ApplicationModel.free_or_not = free_or_not;
        // A fresh start: a lost Follow round leaves this static set until its next Replay.
        eight.isLose = false;
        host = new Host(scene);
        screen = host.Print();
        Assert.DoesNotContain("Exception", screen);
    }

    public string Do(string command)
    {
        screen = host.Do(command);
        Assert.DoesNotContain("Exception", screen);
        return screen;
    }
}
