using System.Linq;
using UnityEngine;
using Xunit;

// The zone flags are set here as the sensor that is not part of these scripts would set them.
public class Truck
{
    static Play Playing()
    {
        truck_in_city_controller.cube5 = truck_in_city_controller.cube6 = truck_in_city_controller.isDamaged = false;
        Play p = new Play("truck_in_city");
        p.Do("click Accept challenge!");
        p.Do("wait 5");
        return p;
    }

    static void Zones(bool c1, bool c2, bool c3, bool c4, bool c5 = false, bool c6 = false)
    {
        truck_in_city_controller.cube1 = c1; truck_in_city_controller.cube2 = c2; truck_in_city_controller.cube3 = c3;
        truck_in_city_controller.cube4 = c4; truck_in_city_controller.cube5 = c5; truck_in_city_controller.cube6 = c6;
    }

    [Fact]
    public void J8_six_zones_win_and_store_the_best_time()
    {
        Play p = Playing();
        Assert.Contains("camera: FixedTo on Fixed_Camera_1", p.screen);
        Zones(true, true, true, true, true, true);
        Assert.Contains("Box \"You have done it in 5s\"", p.Do("wait 0.02"));
        Assert.Contains("scene: 5", p.Do("click Next Level"));
        Assert.Equal(5, PlayerPrefs.GetInt("timeLeft4"));
        Assert.Contains("Box \"Your best:\\n5s\" white (0,", p.Do("click Other Levels"));
    }

    [Fact]
    public void Hints_follow_the_zone_pattern_and_damage_or_time_end_the_round()
    {
        Play p = Playing();
        Zones(true, true, false, false);
        Assert.Contains("Box \"Move closer to middle of road\" red", p.Do("wait 0.02"));
        Zones(false, false, true, true);
        Assert.Contains("Box \"Move closer to edge of road\" green", p.Do("wait 0.02"));
        Zones(true, true, true, true, true, false);
        Assert.Contains("\"Park a Truck straight\"", p.Do("wait 0.02"));
        Zones(false, false, false, false);
        truck_in_city_controller.isDamaged = true;
        Assert.Contains("Box \"Car Damaged\" red", p.Do("wait 0.02"));
        truck_in_city_controller.isDamaged = false;
        p.Do("click Replay");
        Assert.Contains("Box \"Time is Over\" red", p.Do("wait 121"));
    }

    [Fact]
    public void New_car_request_gives_the_parked_car_a_new_body()
    {
        Play p = Playing();
        GameObject parked = GameObject.Find("Mini Cooper(Clone)");
        Transform body = parked.transform.FindChild(BodyName(parked));
        ApplicationModel.create_new_car = true;
        p.Do("wait 0.02");
        Assert.False(ApplicationModel.create_new_car);
        Assert.DoesNotContain(body.gameObject, Engine.objects);
        Assert.Single(Engine.roots, o => o.name == "Mini Cooper(Clone)");
        Assert.NotNull(parked.transform.FindChild(BodyName(parked)));
    }

    static string BodyName(GameObject car)
    {
        string[] parts = { "Collider", "DashBoard", "Wheels" };
        return car.GetComponentsInChildren<Transform>(true).Single(t => t.parent == car.transform && !parts.Contains(t.name)).name;
    }
}
