// The scenes: one setup a scene name, building the objects that scene holds with the inspector
// values the scripts read, and nothing else.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        foreach (string name in new[] { "secondScene", "unitycar222", "third" }) Engine.scenes[name] = Parking;
        Engine.scenes["5"] = Engine.scenes["6"] = Sport;
        Engine.scenes["truck_in_city"] = Truck;
    }

    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    // The level pictures of the picker: each scr_* texture, named after its field.
    static void Screens(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields())
            if (f.Name.StartsWith("scr_")) f.SetValue(script, new Texture { name = f.Name });
    }

    // The player's car: its collider and the camera mounts that SetCamera looks for.
    static GameObject Car(string name, float x, float y, float z)
    {
        GameObject car = Obj(name, x, y, z);
        car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4.5f);
        Obj("Fixed_Camera_1", x, y + 2, z - 6, car.transform);
        Obj("Fixed_Camera_2", x, y + 1, z + 3, car.transform);
        Obj("Fixed_Camera_Driver_View", x, y + 1, z, car.transform);
        return car;
    }

    static CarCameras Camera(Transform target)
    {
        GameObject camera = Obj("Main Camera");
        CarCameras cameras = camera.AddComponent<CarCameras>();
        cameras.mtarget = target;
        cameras.myTransform = camera.transform;
        cameras.distanceMin = 2;
        cameras.distanceMax = 20;
        return cameras;
    }

    static GameObject Zone(string name, float x, float y, float z)
    {
        GameObject zone = Obj(name, x, y, z);
        zone.AddComponent<BoxCollider>().isTrigger = true;
        return zone;
    }

    // The Sport Car levels; "6" (Turn & Park) also wants the car facing its target.
    static void Sport()
    {
        GameObject car = Car("car", 225.33f, 1.3f, -45.58f);
        car.AddComponent<Rigidbody>();
        car.AddComponent<Drivetrain>();
        car.AddComponent<MobileCarController>();
        car.AddComponent<colide_sensor_sport_car>();
        Obj("DashBoard", 0, 0, 0, car.transform).AddComponent<DashBoard>();
        CarCameras cameras = Camera(car.transform);
        cameras.gameObject.AddComponent<CarCamerasController>();
        sportCar s = cameras.gameObject.AddComponent<sportCar>();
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
        s.m0 = "Park between the cars";
        s.m1 = "Wrong way: turn around";
        s.m2 = "Move closer to the kerb";
        s.m3 = "Move away from the kerb";
        s.m4 = "Move forward";
        s.m5 = "Move back";
        s.m6 = "Park straight";
        s.check_reverse = Engine.scene == "6";
        for (int i = 1; i <= 4; i++) Zone("Cube" + i, 224 + i, 1, -50);
        Zone("restrict", 210, 1, -45);
        Obj("wall", 220, 1, -60).AddComponent<BoxCollider>();
        Obj("ads").AddComponent<appodeal_show>();
    }

    static void Truck()
    {
        GameObject scania = Car("scania", 202.4f, 0.28f, 20.91f);
        scania.AddComponent<Rigidbody>();
        scania.AddComponent<Drivetrain>();
        scania.AddComponent<MobileCarController>();
        Obj("DashBoard", 0, 0, 0, scania.transform).AddComponent<DashBoard>();
        CarCameras cameras = Camera(scania.transform);
        cameras.gameObject.AddComponent<CarCamerasController>();
        truck_in_city_controller t = cameras.gameObject.AddComponent<truck_in_city_controller>();
        t.scania = scania;
        t.trailer = Obj("trailer", 207.5f, 0.61f, 20.9f);
        t.trailer.AddComponent<Rigidbody>();
        t.cam1 = Obj("cam1", 150, 10, 60).transform;
        t.GUIS = Obj("GUIS");
        t.light = Obj("light");
        t.text = Obj("text");
        t.target_1 = Obj("target_1", 141.44f, 1.5f, 100).transform;
        t.target_2 = Obj("target_2", 141.44f, 1.5f, 50).transform;
        t.target_3 = Obj("target_3", 141.44f, 1.5f, 0).transform;
        t.target_4 = Obj("target_4", 141.44f, 1.5f, -50).transform;
        Screens(t);
        Obj("ads").AddComponent<appodeal_show>();
    }

    static void Parking()
    {
        GameObject car = Car("car", 10, 0.5f, 20);
        CarCamerasController c = Camera(car.transform).gameObject.AddComponent<CarCamerasController>();
        c.light2 = Obj("light2");
        c.firtly = Obj("firtly");
        c.text = Obj("text");
        c.MENU = Obj("MENU", 0, 0, 0, c.firtly.transform).AddComponent<GUITexture>();
        c.MENU.pixelInset = new Rect(0, 640, 90, 90);
        Screens(c);
        for (int i = 1; i <= 6; i++) Obj("Spotlight" + i, 4 * i, 5, 30).AddComponent<Light>().enabled = false;
        Obj("ads").AddComponent<appodeal_show>();
    }
}
