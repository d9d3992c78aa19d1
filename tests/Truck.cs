/*
 * Plays truck_in_city. Scania entering Cube1 to Cube4 and the trailer entering Cube5 and Cube6 win
 * the round. Hint boxes depend on which zones are held at the moment. Damage and the 120 s limit
 * end a round, and a create_new_car request rebuilds a parked car's body. Playing waits 5 s, so a
 * win reports 5s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Truck
{
    static Play Playing()
    {
        // A fresh start: Start clears none of these, and inicialize only isDamaged.
        truck_in_city_controller.cube5 = truck_in_city_controller.cube6 = truck_in_city_controller.isDamaged = false;
        Play p = new Play("truck_in_city");
        p.Do("click Accept challenge!");
        p.Do("wait 5");
        return p;
    }

    // Each command is one frame: the sensor on scania or trailer meets the zone.
    static string Do(Play p, params string[] commands)
    {
        foreach (string command in commands) p.Do(command);
        return p.screen;
    }

    [Fact]
    public void J8_six_zones_win_and_store_the_best_time()
    {
        Play p = Playing();
        Assert.Contains("camera: FixedTo on Fixed_Camera_1", p.screen);
        Do(p, "enter scania Cube1", "enter scania Cube2", "enter scania Cube3", "enter scania Cube4", "enter trailer Cube5");
        Assert.Contains("Box \"You have done it in 5s\"", p.Do("enter trailer Cube6"));
        Assert.Contains("scene: 5", p.Do("click Next Level"));
        // The win stores 5 under timeLeft4 and Next Level loads scene 5. The truck tile sits at x
        // 0 in the picker.
        Assert.Equal(5, PlayerPrefs.GetInt("timeLeft4"));
        Assert.Contains("Box \"Your best:\\n5s\" white (0,", p.Do("click Other Levels"));
    }

    [Fact]
    public void Hints_follow_the_zone_pattern_and_damage_or_time_end_the_round()
    {
        Play p = Playing();
        // Holding Cube1 and Cube2 gives the red middle-of-road hint. After those are left, Cube3
        // then Cube4 gives the green edge hint.
        Assert.Contains("Box \"Move closer to middle of road\" red", Do(p, "enter scania Cube1", "enter scania Cube2"));
        Do(p, "exit scania Cube1", "exit scania Cube2", "enter scania Cube3");
        Assert.Contains("Box \"Move closer to edge of road\" green", p.Do("enter scania Cube4"));
        Do(p, "enter scania Cube1", "enter scania Cube2");
        // Cube5 reached by the trailer, with no Cube6, shows the straight-parking hint.
        Assert.Contains("\"Park a Truck straight\"", p.Do("enter trailer Cube5"));
        Assert.Contains("Box \"Car Damaged\" red", p.Do("hit scania trailer"));
        p.Do("click Replay");
        Assert.Contains("Let's park this big truck", Do(p, "wait 3", "enter scania restrict"));
        Assert.Contains("Left:120 s", p.screen);
        // After Replay the limit is 120 s, so a 121 s wait ends the round.
        Assert.Contains("Box \"Time is Over\" red", p.Do("wait 121"));
        Do(p, "click Other Levels", "click NEXT");
        Assert.Contains("Button \"Accept challenge!\"", p.Do("click Truck in City"));
    }

    [Fact]
    public void New_car_request_gives_the_parked_car_a_new_body()
    {
        Play p = Playing();
        GameObject parked = GameObject.Find("Mini Cooper(Clone)");
        Transform body = parked.transform.FindChild(BodyName(parked));
        ApplicationModel.create_new_car = true;
        // A single 0.02 s wait handles the request. It clears the flag, destroys the old body and
        // leaves one car with a new body child.
        p.Do("wait 0.02");
        Assert.False(ApplicationModel.create_new_car);
        Assert.DoesNotContain(body.gameObject, Engine.objects);
        Assert.Single(Engine.roots, o => o.name == "Mini Cooper(Clone)");
        Assert.NotNull(parked.transform.FindChild(BodyName(parked)));
    }

    /// <summary>
    /// Finds the body as the only direct child not named Collider, DashBoard or Wheels. Inactive
    /// children are included, and Single throws on none or several.
    /// </summary>
    static string BodyName(GameObject car)
    {
        string[] parts = { "Collider", "DashBoard", "Wheels" };
        return car.GetComponentsInChildren<Transform>(true).Single(t => t.parent == car.transform && !parts.Contains(t.name)).name;
    }
}
