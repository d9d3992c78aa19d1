/*
 * Checks the parking scenes' menus and cameras. In unitycar222 it covers the start panel, its
 * return as a resume panel and Exit. In secondScene it covers the level picker's pages and
 * best-time tiles. It also covers camera switching with C, the spotlight blink sequence while
 * light2 is active, and the third scene's starting view.
 */
using UnityEngine;
using Xunit;

public class Parking
{
    [Fact]
    public void J1_start_panel_hides_and_comes_back_as_resume()
    {
        Play p = new Play("unitycar222");
        Assert.Contains("\"Reverse parking in minute\"", p.screen);
        Assert.Contains("Button \"Accept challenge!\"", p.screen);
        Assert.DoesNotContain("Accept challenge!", p.Do("click Accept challenge!"));
        // A touch at 40,700 reopens the panel as Resume. The Exit click after Resume therefore
        // leaves Engine.quit false, and only the Exit after a second touch quits.
        Assert.Contains("Button \"Resume\"", p.Do("touch 40 700"));
        Assert.DoesNotContain("Resume", p.Do("click Resume"));
        p.Do("click Exit");
        Assert.False(Engine.quit);
        p.Do("touch 40 700");
        p.Do("click Exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void J2_picker_pages_best_times_and_tiles()
    {
        Play p = new Play("secondScene");
        // The best time is stored before the picker opens. The tile at x 0 has no stored time and
        // shows a dash, while the tile at x 460 shows the 42.
        PlayerPrefs.SetInt("timeLeft1", 42);
        p.Do("click Other Levels");
        Assert.Contains("Box \"Your best:\\n-\" white (0,", p.screen);
        Assert.Contains("Box \"Your best:\\n42s\" white (460,", p.screen);
        Assert.Contains("\"Truck in City\"", p.Do("click NEXT"));
        Assert.Contains("\"Drive&Park\"", p.Do("click NEXT"));
        Assert.Contains("\"Sport Car\"", p.Do("click BACK"));
        p.Do("click BACK");
        Assert.Contains("\"Parallel parking in minute\"", p.Do("click Parallel parking"));
        p.Do("click Other Levels");
        // Choosing Truck parking loads the scene named third.
        Assert.Contains("scene: third", p.Do("click Truck parking"));
    }

    [Fact]
    public void J3_camera_views_and_reverse_lights()
    {
        Play p = new Play("unitycar222");
        Assert.Contains("camera: SmoothLookAt on car", p.screen);
        p.Do("click Accept challenge!");
        Assert.Contains("camera: FixedTo on Fixed_Camera_2", p.Do("key C"));
        p.Do("key C");
        // While light2 is active the camera stays on Fixed_Camera_2.
        Assert.Contains("camera: FixedTo on Fixed_Camera_2", p.Do("activate light2"));
        // The array has seven slots so that indexes 1 to 6 match the Spotlight names.
        Light[] lights = new Light[7];
        for (int i = 1; i <= 6; i++) lights[i] = GameObject.Find("Spotlight" + i).GetComponent<Light>();
        // At 0.3 s Spotlight1 is off and 5 and 6 are on. After another 0.1 s, 1 and 4 are on.
        p.Do("wait 0.3");
        Assert.False(lights[1].enabled);
        Assert.True(lights[5].enabled && lights[6].enabled);
        p.Do("wait 0.1");
        Assert.True(lights[1].enabled && lights[4].enabled);
        // Deactivating light2 turns all six spotlights off and returns the camera to SmoothLookAt
        // at distance 4.5 and height 2.25.
        Assert.Contains("camera: SmoothLookAt on car distance 4.5 height 2.25", p.Do("deactivate light2"));
        for (int i = 1; i <= 6; i++) Assert.False(lights[i].enabled);
        Assert.Contains("camera: FixedTo on Fixed_Camera_Driver_View", new Play("third").screen);
    }
}
