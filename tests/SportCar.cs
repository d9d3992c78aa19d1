/*
 * Plays sport car scenes 5 and 6. A round is won by entering the four cubes, and the time is
 * compared with the best kept in timeLeft5 or timeLeft6. Damage and the 240 s limit end a round,
 * and scene 6 counts a win only when the car faces its target.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SportCar
{
    /// <summary>
    /// Enters Cube1, Cube4, Cube2 and Cube3 in that order, one command each, then returns the
    /// screen.
    /// </summary>
    static string Park(Play p)
    {
        foreach (string cube in new[] { "Cube1", "Cube4", "Cube2", "Cube3" }) p.Do("enter car " + cube);
        return p.screen;
    }

    /// <summary>
    /// Accepts the challenge and waits 10 s, so a win right after this reports 10s.
    /// </summary>
    static Play Playing(string scene)
    {
        Play p = new Play(scene);
        p.Do("click Accept challenge!");
        p.Do("wait 10");
        return p;
    }

    [Fact]
    public void J4_win_stores_and_shows_the_best_time_then_next_level()
    {
        Play p = Playing("5");
        // Scene 5 spawns 14 parked Mini Cooper clones.
        Assert.Equal(14, Engine.roots.Count(o => o.name == "Mini Cooper(Clone)"));
        p.Do("key C");
        p.Do("key C");
        // After two C presses, a tap at 1316,50 switches to MouseOrbit.
        Assert.Contains("camera: MouseOrbit on car", p.Do("tap 1316 50"));
        Assert.Contains("Box \"You have done it in 10s\"", Park(p));
        Assert.Contains("Box \"Your best:\\n10s\" white (460,", p.Do("click Other levels"));
        // Opening the picker after a win also logs Appodeal.show(3).
        Assert.Contains("Appodeal.show(3)", p.screen);
        Assert.Equal(10, PlayerPrefs.GetInt("timeLeft5"));
        Assert.Contains("Button \"Accept challenge!\"", p.Do("click Sport Car"));
        p = Playing("5");
        Park(p);
        Assert.Contains("scene: 6", p.Do("click Next Level"));
    }

    [Fact]
    public void Best_time_is_kept_when_slower_and_replaced_when_faster()
    {
        Play p = Playing("5");
        // A stored best of 5 beats the 10 s run and is kept. A stored 20 is slower, so Replay
        // replaces it with 10.
        PlayerPrefs.SetInt("timeLeft5", 5);
        Assert.Contains("You have done it in 10s\\n Your best result is  5s", Park(p));
        p.Do("click Other levels");
        Assert.Equal(5, PlayerPrefs.GetInt("timeLeft5"));

        p = Playing("5");
        PlayerPrefs.SetInt("timeLeft5", 20);
        Assert.Contains("You have done it faster!", Park(p));
        p.Do("click Replay");
        Assert.Equal(10, PlayerPrefs.GetInt("timeLeft5"));
    }

    [Fact]
    public void Damage_and_time_over_end_the_round_and_replay_restarts()
    {
        Play p = Playing("5");
        Assert.Contains("Box \"Car Damaged\" red", p.Do("hit car wall"));
        Assert.Contains("Left:240 s", p.Do("click Replay"));
        // Entering restrict only shows a hint, and waiting 241 s passes the 240 s limit.
        p.Do("enter car restrict");
        Assert.Contains("Let's park this sport car!", p.screen);
        Assert.Contains("Box \"Time is Over\" red", p.Do("wait 241"));
        p.Do("click Other Levels");
        Assert.Contains("City Truck parking in 2 minutes", p.Do("tap 200 400"));
        // After the picker's tap opens the truck level, no Car Damaged box is left over.
        Assert.DoesNotContain("Car Damaged", p.Do("wait 0.1"));
    }

    [Fact]
    public void Turn_and_park_wins_only_facing_the_target()
    {
        Play p = Playing("6");
        // Scene 6 parked facing the wrong way shows a hint and gives no win. After the move it
        // wins, with about 11.1 s elapsed shown as 11s.
        Assert.Contains("Wrong way: turn around", Park(p));
        Assert.DoesNotContain("You have done it", p.Do("wait 1"));
        p.Do("move car 225.33 1.3 -20");
        Assert.Contains("You have done it in 11s", p.Do("wait 0.1"));
        p.Do("click Other levels");
        Assert.Equal(11, PlayerPrefs.GetInt("timeLeft6"));
    }
}
