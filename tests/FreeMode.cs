/*
 * Drives the free_mode scene through Play commands and checks what it builds and changes: the
 * driving toggles, the car carousel, the pause panel, the damage switch and the traffic cars with
 * their street zones. Each test starts a fresh Play, so what it sees comes from the scene setup
 * plus its own commands. Static values such as Time.timeScale are read right after the command
 * meant to change them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FreeMode
{
    /// <summary>
    /// Traffic cars are found among the root objects by the clone name they get when spawned. The
    /// street assertions depend on this array keeping root order.
    /// </summary>
    static GameObject[] Traffic() { return Engine.roots.Where(o => o.name == "McLaren MP4(Clone)").ToArray(); }

    [Fact]
    public void J7_next_car_and_toggles()
    {
        Play p = new Play("free_mode");
        // One MANUAL click both swaps that button for AUTO and shows ABS green. The next ABS click
        // turns it red.
        Assert.Contains("Button \"ABS\" green", p.Do("click MANUAL"));
        Assert.Contains("Button \"AUTO\"", p.screen);
        Assert.Null(GameObject.Find("up_down"));
        Assert.Contains("Button \"ABS\" red", p.Do("click ABS"));
        // Five clicks walk the whole carousel in this order and end on mini. Mini then drives with
        // the mobile controller, while nissan is set to external with its dashboard and audio
        // listener off.
        foreach (string car in new[] { "nissan", "scania", "mclaren", "tuktuk", "mini" })
            Assert.Contains("camera: SmoothLookAt on " + car, p.Do("click Next Car"));
        GameObject mini = GameObject.Find("mini"), nissan = GameObject.Find("nissan");
        Assert.Equal("mobile", mini.GetComponent<CarDynamics>().controller);
        Assert.Equal("external", nissan.GetComponent<CarDynamics>().controller);
        Assert.False(nissan.transform.FindChild("DashBoard").gameObject.activeInHierarchy);
        Assert.False(nissan.GetComponent<AudioListener>().enabled);
        // The tap pauses by setting timeScale to 0. RESUME sets it back to 1 and brings back the
        // Next Car button.
        p.Do("tap 45 45");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Button \"Next Car\"", p.Do("click RESUME"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Damage_switch_turns_a_mixed_state_on_and_offers_repair()
    {
        Play p = new Play("free_mode");
        CarDamage damage = GameObject.Find("mini").GetComponent<CarDamage>();
        Assert.Contains("Button \"Car Damage:ON\"", p.Do("click Car Damage:OFF"));
        p.Do("click Repair");
        Assert.True(damage.repair);
        // Disabling the component by hand leaves isON true but enabled false. One click then turns
        // both on, and the next click turns both off.
        damage.enabled = false;
        p.Do("click Car Damage:ON");
        Assert.True(damage.isON && damage.enabled);
        p.Do("click Car Damage:ON");
        Assert.False(damage.isON || damage.enabled);
    }

    [Fact]
    public void J9_four_traffic_cars_with_a_zone_ahead_none_in_follow_mode()
    {
        new Play("free_mode");
        GameObject[] cars = Traffic();
        // Four traffic cars are expected, with streets d3, d1, d3 and d2 in root order.
        Assert.Equal(new[] { "d3", "d1", "d3", "d2" }, cars.Select(c => c.GetComponentInChildren<triger>().street));
        foreach (GameObject car in cars)
        {
            Assert.Equal("Car", car.tag);
            Assert.Equal("mouse", car.GetComponent<CarDynamics>().controller);
            Assert.NotNull(car.GetComponent<controllerBotCar>());
            Transform zone = car.GetComponentInChildren<triger>().transform;
            // The zone must sit 12 units ahead along the car's forward axis, within 0.01.
            Assert.True(Vector3.Distance(zone.position, car.transform.position + car.transform.forward * 12) < 0.01f);
            // The zone must be the only direct child whose name ends in (Clone).
            Assert.Single(car.GetComponentsInChildren<Transform>(), t => t.parent == car.transform && t.name.EndsWith("(Clone)"));
        }
        traffic_car traffic = GameObject.Find("Main Camera").GetComponent<traffic_car>();
        traffic.destroy_cars();
        Assert.All(cars, c => Assert.False(c.activeInHierarchy));
        traffic.UN_destroy_cars();
        Assert.All(cars, c => Assert.True(c.activeInHierarchy));
        // Loading with 2 as the second argument is follow mode, which spawns no traffic at all.
        new Play("free_mode", 2);
        Assert.Empty(Traffic());
    }

    [Fact]
    public void J10_a_marker_of_the_car_street_brakes_it_and_picks_the_next()
    {
        Play p = new Play("free_mode");
        GameObject car = Traffic()[0];
        triger zone = car.GetComponentInChildren<triger>();
        // The car's street is d3. A d4_d3 marker leaves the street unchanged and does not brake. A
        // d3_d2 marker sets brake2, and the test accepts d2 or d3 as the new street.
        p.Do("enter \"New Game Object\" d4_d3");
        Assert.Equal("d3", zone.street);
        Assert.False(car.GetComponent<MouseCarController>().brake2);
        p.Do("enter \"New Game Object\" d3_d2");
        Assert.Contains(zone.street, new[] { "d2", "d3" });
        Assert.True(car.GetComponent<MouseCarController>().brake2);
    }
}
