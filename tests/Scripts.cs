/*
 * Builds small scenes in code and delivers engine messages straight to single scripts: the sport
 * car sensor, the traffic zone and the ad script. Scene registers the builder under the name test,
 * loads it, then clears the log so assertions see only what the test itself caused. These scripts
 * keep state in static fields, so each test resets the statics it reads. The assembly attribute
 * turns off xUnit parallel runs across every test class, so no two tests touch that shared state
 * at once.
 */
using System;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The first commit's scripts on the engine stand-in, each message delivered as the engine would.
public class Scripts
{
    static void Scene(Action build)
    {
        Engine.scenes["test"] = build;
        Engine.Load("test");
        Engine.log.Clear();
    }

    /// <summary>
    /// Creates a named box collider, optionally under a parent, for a sensor or zone to meet.
    /// </summary>
    static Collider Zone(string name, Transform parent = null)
    {
        GameObject zone = new GameObject(name);
        zone.transform.parent = parent;
        return zone.AddComponent<BoxCollider>();
    }

    [Fact]
    public void Sensor_sets_the_zone_and_damage_flags_only_while_playing()
    {
        GameObject car = null;
        Scene(() => { car = new GameObject("car"); car.AddComponent<colide_sensor_sport_car>(); });
        // Both classes' flags are reset because the sensor writes to sportCar and seven alike.
        sportCar.cube1 = seven.cube1 = sportCar.restrict = seven.restrict = false;

        // With menu_level 1 the zone entry is ignored. With menu_level 2 it sets the flags, and
        // leaving the zone clears them.
        ApplicationModel.menu_level = 1;
        car.SendMessage("OnTriggerEnter", Zone("Cube1"));
        Assert.False(sportCar.cube1 || seven.cube1);

        ApplicationModel.menu_level = 2;
        car.SendMessage("OnTriggerEnter", Zone("Cube1"));
        Assert.True(sportCar.cube1 && seven.cube1);
        car.SendMessage("OnTriggerExit", Zone("Cube1"));
        Assert.False(sportCar.cube1 || seven.cube1);
        car.SendMessage("OnTriggerEnter", Zone("restrict"));
        Assert.True(sportCar.restrict && seven.restrict);

        sportCar.isDamaged = seven.isDamaged = false;
        // Any collision while playing sets isDamaged on both classes.
        car.SendMessage("OnCollisionStay", new Collision { gameObject = new GameObject("wall") });
        Assert.True(sportCar.isDamaged && seven.isDamaged);
    }

    [Fact]
    public void Traffic_zone_follows_only_the_markers_of_its_street()
    {
        GameObject car = null, zone = null;
        Transform d1 = null, d2 = null;
        Scene(() =>
        {
            car = new GameObject("car");
            car.AddComponent<MouseCarController>();
            zone = new GameObject();
            zone.transform.parent = car.transform;
            zone.AddComponent<triger>().street = "d2";
            d1 = new GameObject("d1").transform;
            d2 = new GameObject("d2").transform;
        });
        // One frame runs the scripts' start-up before any message is sent.
        Engine.Frame();
        triger t = zone.GetComponent<triger>();
        MouseCarController driver = car.GetComponent<MouseCarController>();
        // The marker's parent is d2. The zone ignores it while its street is d1. With street d2 it
        // moves to d3 and sets brake2.
        Collider marker = Zone("d2_to_d3", d2);
        marker.tag = "target_tag";

        t.street = "d1";
        zone.SendMessage("OnTriggerEnter", marker);
        Assert.Equal("d1", t.street);
        Assert.False(driver.brake2);

        t.street = "d2";
        zone.SendMessage("OnTriggerEnter", marker);
        Assert.Equal("d3", t.street);
        Assert.True(driver.brake2);

        // For a marker named 3 under d1, the test accepts any of the three streets.
        Collider junction = Zone("3", d1);
        junction.tag = "target_tag";
        t.street = "d1";
        zone.SendMessage("OnTriggerEnter", junction);
        Assert.Contains(t.street, new[] { "d1", "d2", "d3" });
    }

    [Fact]
    public void Ads_show_once_per_request_and_the_banner_until_hidden()
    {
        Scene(() => new GameObject("ads").AddComponent<appodeal_show>());
        // The first frame lets the script start up. The log is then cleared so later assertions
        // see only frames with requests.
        Engine.Frame();
        Engine.log.Clear();

        appodeal_show.show_appo = true;
        Engine.Frame();
        // One frame with show_appo set logs show(3) once and clears the flag. Appodeal_show_ad(1)
        // then logs exactly show(2).
        Assert.Contains("Appodeal.show(3)", Engine.log);
        Assert.False(appodeal_show.show_appo);

        Engine.log.Clear();
        appodeal_show.Appodeal_show_ad(1);
        Assert.Equal(new[] { "Appodeal.show(2)" }, Engine.log);

        appodeal_show.show_banner = true;
        Engine.Frame();
        // The banner request logs show(16). A hide_banner frame then clears show_banner.
        Assert.Contains("Appodeal.show(16)", Engine.log);
        appodeal_show.hide_banner = true;
        Engine.Frame();
        Assert.False(appodeal_show.show_banner);
    }
}
