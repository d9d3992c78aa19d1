/*
 * Runs the two challenge levels hosted in free_mode. Drive&Park is reached through the level
 * picker and loads with free_or_not 1. Follow loads with free_or_not 2. The tests check the start
 * panels, the win and lose boxes, the best time stored under timeLeft7, and moves between the
 * levels and back to free mode through ApplicationModel.free_or_not.
 */
using UnityEngine;
using Xunit;

// Drive&Park (free_or_not 1, seven) and Follow the orange car (free_or_not 2, eight) in free_mode.
public class Levels
{
    /// <summary>
    /// Loads follow mode and accepts the challenge, so each follow test begins at the countdown.
    /// </summary>
    static Play Follow()
    {
        Play p = new Play("free_mode", 2);
        p.Do("click Accept challenge!");
        return p;
    }

    [Fact]
    public void J5_drive_and_park_win_stores_the_best_time_on_next_level()
    {
        Play p = new Play("free_mode");
        p.Do("tap 45 45");
        p.Do("click Other Levels");
        p.Do("click NEXT");
        p.Do("click NEXT");
        Assert.Contains("Box \"Drive&Park\"", p.Do("click Drive&Park"));
        Assert.Contains("Button \"Accept challenge!\"", p.screen);
        // While the challenge panel is showing, free_mode_controller stays disabled.
        Assert.False(GameObject.Find("Main Camera").GetComponent<free_mode_controller>().enabled);
        p.Do("click Accept challenge!");
        p.Do("move mini 150 1.3 50");
        // After the move, mini's z is expected to be 77.74 to three decimals, not the 50 that was
        // requested.
        Assert.Equal(77.74f, GameObject.Find("mini").transform.position.z, 3);
        p.Do("wait 10");
        // A 10 s wait followed by the four cube entries in this order gives a 10s result.
        foreach (string cube in new[] { "Cube1", "Cube4", "Cube2", "Cube3" }) p.Do("enter mini " + cube);
        Assert.Contains("Box \"You have done it in 10s\"", p.screen);
        p.Do("click Next Level");
        // Next Level stores the 10 under timeLeft7 and switches free_or_not to 2.
        Assert.Equal(10, PlayerPrefs.GetInt("timeLeft7"));
        Assert.Equal(2, ApplicationModel.free_or_not);
        Assert.Contains("Follow Orange Car for 2 minutes", p.screen);

        p = new Play("free_mode", 1);
        p.Do("click Accept challenge!");
        p.Do("wait 5");
        // Calling inicilize2 directly brings the start panel back within one 0.02 s wait. After
        // the challenge is accepted again, the timer reads 240 s.
        GameObject.Find("Main Camera").GetComponent<seven>().inicilize2();
        Assert.Contains("Button \"Accept challenge!\"", p.Do("wait 0.02"));
        p.Do("click Accept challenge!");
        Assert.Contains("Left:240 s", p.screen);
        p.Do("hit mini nissan");
        p.Do("click Other Levels");
        Assert.Contains("Button \"Accept challenge!\"", p.Do("click Drive&Park"));
    }

    [Fact]
    public void J6_countdown_releases_the_cars_and_falling_behind_loses()
    {
        Play p = Follow();
        Rigidbody lead = GameObject.Find("McLaren MP5(Clone)").GetComponent<Rigidbody>();
        // At 1.5 s the countdown shows 3, the lead car is still kinematic and driver_start is
        // false. By 4.5 s both cars are released.
        Assert.Contains("Box \"3\"", p.Do("wait 1.5"));
        Assert.True(lead.isKinematic);
        Assert.False(ApplicationModel.driver_start);
        p.Do("wait 3");
        Assert.True(ApplicationModel.driver_start);
        Assert.False(lead.isKinematic || GameObject.Find("mclaren").GetComponent<Rigidbody>().isKinematic);
        Assert.Contains("Distance: 5.95m", p.screen);
        // Moving mclaren to this point leaves it too far behind, which loses the level.
        p.Do("move mclaren 237 1.3 -40");
        Assert.Contains("Box \"Drive faster! \\n Try Again\" red", p.screen);
        p.Do("click Other Levels");
        Assert.Contains("Button \"Accept challenge!\"", p.Do("click NOT Parking"));
    }

    [Fact]
    public void Follow_wins_on_time_over_and_only_the_lead_car_damages()
    {
        Play p = Follow();
        // Hitting mini raises no warning. Only a hit on the lead car raises one.
        p.Do("hit mclaren mini");
        Assert.DoesNotContain("Keep the distance!", p.screen);
        Assert.Contains("Box \"Keep the distance!\" red", p.Do("hit mclaren \"McLaren MP5(Clone)\""));
        p.Do("click Replay");
        // After Replay, a 121 s wait outlasts the two-minute run and wins.
        Assert.Contains("Box \"Well Done! \\n Great Driving!\"", p.Do("wait 121"));
        p.Do("click FREE MODE");
        Assert.Equal(0, ApplicationModel.free_or_not);
        Assert.Contains("Button \"Next Car\"", p.screen);
    }
}
