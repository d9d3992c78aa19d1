// The scenes: one setup a scene name, building the objects that scene holds with the inspector
// values the scripts read, and nothing else.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Load runs a setup with Engine.loading set, so no Awake runs until the setup returns; the
    /// fields each setup assigns after AddComponent are therefore in place. "5" and "6" share
    /// Sport, which reads Engine.scene to tell them apart. Registering again only overwrites the
    /// entries.
    /// </summary>
    public static void Register()
    {
        foreach (string name in new[] { "secondScene", "unitycar222", "third" }) Engine.scenes[name] = Parking;
        Engine.scenes["5"] = Engine.scenes["6"] = Sport;
        Engine.scenes["truck_in_city"] = Truck;
        Engine.scenes["free_mode"] = FreeMode;
    }

    /// <summary>
    /// The parent is set before the position, so x, y, z are relative to the parent, or world
    /// coordinates when it is null.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    // The level pictures of the picker: each scr_* texture, named after its field.
    static void Screens(MonoBehaviour script)
    {
        // GetFields gives public fields only. Each texture takes its field's name, so every
        // picture can be told apart by that name.
        foreach (FieldInfo f in script.GetType().GetFields())
            if (f.Name.StartsWith("scr_")) f.SetValue(script, new Texture { name = f.Name });
    }

    // The player's car: its collider and the camera mounts that SetCamera looks for.
    static GameObject Car(string name, float x, float y, float z)
    {
        GameObject car = Obj(name, x, y, z);
        // A box 2 wide, 1.5 high and 4.5 long on the car's local axes.
        car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4.5f);
        // The mounts sit at fixed offsets from the car: (0, 2, -6) behind and above, (0, 1, 3)
        // ahead, and (0, 1, 0) in the middle.
        Obj("Fixed_Camera_1", 0, 2, -6, car.transform);
        Obj("Fixed_Camera_2", 0, 1, 3, car.transform);
        Obj("Fixed_Camera_Driver_View", 0, 1, 0, car.transform);
        return car;
    }

    // A car the player drives: the vehicle asset's parts that the level scripts reach.
    static GameObject Driven(string name, float x, float y, float z)
    {
        GameObject car = Car(name, x, y, z);
        // On top of Car this adds the rigidbody, drivetrain and mobile controller; the DashBoard
        // sits on a child of its own.
        car.AddComponent<Rigidbody>();
        car.AddComponent<Drivetrain>();
        car.AddComponent<MobileCarController>();
        Obj("DashBoard", 0, 0, 0, car.transform).AddComponent<DashBoard>();
        return car;
    }

    static CarCameras Camera(Transform target)
    {
        GameObject camera = Obj("Main Camera");
        CarCameras cameras = camera.AddComponent<CarCameras>();
        cameras.mtarget = target;
        return cameras;
    }

    static GameObject Zone(string name, float x, float y, float z)
    {
        GameObject zone = Obj(name, x, y, z);
        // A trigger of the default 1 × 1 × 1 size; the host's enter, stay and exit commands pass
        // it as the Collider.
        zone.AddComponent<BoxCollider>().isTrigger = true;
        return zone;
    }

    // The Sport Car levels; "6" (Turn & Park) also wants the car facing its target.
    static void Sport()
    {
        GameObject car = Driven("car", 225.33f, 1.3f, -45.58f);
        car.AddComponent<colide_sensor_sport_car>();
        CarCameras cameras = Camera(car.transform);
        cameras.gameObject.AddComponent<CarCamerasController>();
        sportCar s = cameras.gameObject.AddComponent<sportCar>();
        // The level script sits on the camera object and reaches the car and the targets through
        // these fields, all set before Awake runs.
        s.mc = car.transform;
        s.target = Obj("target", 225.33f, 1.3f, -30).transform;
        s.target1 = Obj("target1", 244.9f, 1, 200).transform;
        s.target2 = Obj("target2", 241.2f, 1, 200).transform;
        s.target3 = Obj("target3", 237.1f, 1, 200).transform;
        s.target4 = Obj("target4", 217.2f, 1, -300).transform;
        s.firtly = Obj("firtly");
        s.GUIS = Obj("GUIS");
        s.light = Obj("light");
        s.text = Obj("text");
        Screens(s);
        s.init_car_place = new Vector3(230, 1.3f, -40);
        s.init_car_rotation = new Vector3(0, 90, 0);
        Hints(s, "Park between the cars");
        // Engine.scene already holds the name here, because Load sets it before calling the setup;
        // only level "6" checks reverse.
        s.check_reverse = Engine.scene == "6";
        // Cube1..Cube4 stand at x 225..228, z -50, just behind the car's start at z -45.58.
        for (int i = 1; i <= 4; i++) Zone("Cube" + i, 224 + i, 1, -50);
        Zone("restrict", 210, 1, -45);
        Obj("wall", 220, 1, -60).AddComponent<BoxCollider>();
        Obj("ads").AddComponent<appodeal_show>();
    }

    static void Truck()
    {
        // The cab is scania and the trailer a plain object with a Rigidbody, 5.1 further along x.
        GameObject scania = Driven("scania", 202.4f, 0.28f, 20.91f);
        CarCameras cameras = Camera(scania.transform);
        cameras.gameObject.AddComponent<CarCamerasController>();
        truck_in_city_controller t = cameras.gameObject.AddComponent<truck_in_city_controller>();
        t.scania = scania;
        t.trailer = Obj("trailer", 207.5f, 0.61f, 20.9f);
        t.trailer.AddComponent<Rigidbody>();
        scania.AddComponent<colide_sensor_sport_car>();
        t.trailer.AddComponent<colide_sensor_sport_car>();
        t.cam1 = Obj("cam1", 150, 10, 60).transform;
        t.GUIS = Obj("GUIS");
        t.light = Obj("light");
        t.text = Obj("text");
        t.target_1 = Obj("target_1", 141.44f, 1.5f, 100).transform;
        t.target_2 = Obj("target_2", 141.44f, 1.5f, 50).transform;
        t.target_3 = Obj("target_3", 141.44f, 1.5f, 0).transform;
        t.target_4 = Obj("target_4", 141.44f, 1.5f, -50).transform;
        Screens(t);
        // Cube1..Cube6 stand at x 141..146, z 146, with restrict beside them at x 160.
        for (int i = 1; i <= 6; i++) Zone("Cube" + i, 140 + i, 1, 146);
        Zone("restrict", 160, 1, 146);
        Obj("ads").AddComponent<appodeal_show>();
    }

    static GameObject Vehicle(string name, float x, float z)
    {
        // Every vehicle starts 1.3 up, with ABS, ESP and TCS switched on.
        GameObject car = Driven(name, x, 1.3f, z);
        foreach (Type t in new[] { typeof(CarDynamics), typeof(SoundController), typeof(Axles), typeof(CarDamage), typeof(AudioListener) })
            car.AddComponent(t);
        MobileCarController mobile = car.GetComponent<MobileCarController>();
        mobile.ABS = mobile.ESP = mobile.TCS = true;
        // The tuktuk gets no brake lights; only mini and mclaren get the collision sensor.
        if (name != "tuktuk") car.AddComponent<BrakeLights>();
        if (name == "mini" || name == "mclaren") car.AddComponent<colide_sensor_sport_car>();
        GameObject wheels = Obj("Wheels", 0, 0, 0, car.transform);
        // All four wheels share one local point, 0.3 below the car.
        foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRR", "WheelRL" }) Obj(wheel, 0, -0.3f, 0, wheels.transform).AddComponent<Wheel>();
        return car;
    }

    // The inspector strings m0..m6: the opening line, the wrong-way hint, the four two-zone hints
    // of check_position_car and "park straight".
    static void Hints(MonoBehaviour script, string m0)
    {
        // The script must declare public fields m0 to m6. GetField finds only public ones and
        // gives null otherwise, and SetValue on that null throws.
        string[] texts = { m0, "Wrong way: turn around", "Move closer to the kerb", "Move away from the kerb", "Move forward", "Move back", "Park straight" };
        for (int i = 0; i < texts.Length; i++) script.GetType().GetField("m" + i).SetValue(script, texts[i]);
    }

    // One scene for three levels: free driving (free_or_not 0), Drive&Park (1) and Follow the
    // orange car (2); seven and eight switch themselves off outside their level.
    static void FreeMode()
    {
        // Four vehicles stand in a row near z 77, with mclaren apart at x 237; the camera starts
        // on mini.
        GameObject mini = Vehicle("mini", 137.49f, 77.74f), nissan = Vehicle("nissan", 150, 77), scania = Vehicle("scania", 160, 77);
        GameObject mclaren = Vehicle("mclaren", 237, 71.74f), tuktuk = Vehicle("tuktuk", 170, 77);
        CarCameras cameras = Camera(mini.transform);
        GameObject camera = cameras.gameObject;
        camera.AddComponent<CarCamerasController>();
        free_mode_controller f = camera.AddComponent<free_mode_controller>();
        seven s = camera.AddComponent<seven>();
        eight e = camera.AddComponent<eight>();
        traffic_car t = camera.AddComponent<traffic_car>();
        f.mini = mini; f.nissan = nissan; f.scania = scania; f.mclaren = mclaren; f.tuktuk = tuktuk;
        f.up_down = Obj("up_down");
        // A chained assignment, so one firtly object is shared by all four scripts rather than one
        // each. for_remove, GUIS, light, target1 and skidmarks below are shared the same way.
        f.firtly = s.firtly = e.firtly = t.firtly = Obj("firtly");
        s.for_remove = e.for_remove = Obj("for_remove");
        s.car_for_remove = e.car_for_remove = Obj("car_for_remove");
        e.Up_down = Obj("Up_down");
        s.GUIS = e.GUIS = Obj("GUIS");
        s.light = e.light = Obj("light");
        s.text = Obj("text");
        s.target = Obj("target", 137.49f, 1.3f, 60).transform;
        s.cam1 = e.cam1 = Obj("cam1", 140, 10, 60).transform;
        e.target1 = t.target1 = Obj("target1", 240, 1.5f, 200).transform;
        e.skidmarks = t.skidmarks = Obj("skidmarks").AddComponent<Skidmarks>();
        s.mc = mini.transform;
        e.mc = mclaren.transform;
        t.mc = mini.transform;
        s.init_car_place = new Vector3(140, 1.3f, 70);
        s.init_car_rotation = new Vector3(0, 90, 0);
        e.init_car_place = new Vector3(237, 1.34f, 62.8f);
        e.init_car_rotation = new Vector3(0, 180, 0);
        Hints(s, "Park between the cars");
        Hints(e, "Follow the orange car");
        Screens(f); Screens(s); Screens(e);
        for (int i = 1; i <= 4; i++) Zone("Cube" + i, 136 + i, 1, 60);
        Zone("restrict", 130, 1, 60);
        // markers[d - 1] names the trigger zones of street d: d1 holds "3" and "brake", d3 holds
        // three.
        string[][] markers = { new[] { "3", "brake" }, new[] { "d2_to_d3", "d2_d5" }, new[] { "d3_d2", "d3_d4", "d3_to_d2" }, new[] { "d4_d3" }, new[] { "d5_d3", "d5_to_d1" } };
        for (int d = 1; d <= 5; d++)
        {
            GameObject street = Obj("d" + d, 100 * d, 0, 0);
            // Each zone is made at world (100 d, 1, 0) and then parented. The parent setter keeps
            // its world place, so it sits at local (0, 1, 0).
            foreach (string marker in markers[d - 1]) Zone(marker, 100 * d, 1, 0).transform.parent = street.transform;
            // Only the markers get tagged, because the street object has no collider.
            // GetComponentsInChildren skips inactive objects, but none are inactive at setup.
            foreach (BoxCollider marker in street.GetComponentsInChildren<BoxCollider>()) marker.tag = "target_tag";
        }
        Obj("ads").AddComponent<appodeal_show>();
    }

    static void Parking()
    {
        // The parking scenes use a bare Car, with no Rigidbody, drivetrain or controller.
        GameObject car = Car("car", 10, 0.5f, 20);
        CarCamerasController c = Camera(car.transform).gameObject.AddComponent<CarCamerasController>();
        c.light2 = Obj("light2");
        c.firtly = Obj("firtly");
        c.text = Obj("text");
        // MENU hangs under firtly, so it shows only while firtly is active, since Print lists
        // GUITextures on active objects only.
        c.MENU = Obj("MENU", 0, 0, 0, c.firtly.transform).AddComponent<GUITexture>();
        c.MENU.pixelInset = new Rect(0, 640, 90, 90);
        Screens(c);
        // Six lights at x 4 to 24, all switched off, so the objects command reports each as light
        // off until a script enables it.
        for (int i = 1; i <= 6; i++) Obj("Spotlight" + i, 4 * i, 5, 30).AddComponent<Light>().enabled = false;
        Obj("ads").AddComponent<appodeal_show>();
    }
}
