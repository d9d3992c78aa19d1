/*
 * Spawns four computer-driven traffic cars when the scene starts, unless
 * ApplicationModel.free_or_not is 2. Each car is cloned from the McLaren MP4 resource, and its
 * body child is replaced by a randomly chosen model whose collider, wheel positions and wheel
 * radius are refitted. The car is then switched to bot control with a random speed. A child object
 * carrying a triger component and a forward box trigger holds the street name that drives the
 * car's route. Start fills the cars array through the index i, and destroy_cars and
 * UN_destroy_cars later hide or show those four objects.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Linq;
public class traffic_car: MonoBehaviour {

    /// <summary>
    /// Reassigned to each newly created car, so after Start it refers to the last one spawned.
    /// </summary>
    public GameObject mini;

    /// <summary>
    /// Handed to every spawned car as its dashboard menu and as both the firtly and light fields of
    /// its Drivetrain.
    /// </summary>
    public GameObject firtly;
    /// <summary>
    /// Initial target given to each car's MouseCarController.
    /// </summary>
    public Transform target1;

    /// <summary>
    /// Passed to each car's MouseCarController as its mini field.
    /// </summary>
    public Transform mc;
    /// <summary>
    /// Next free slot in cars; create_car writes there and then increments it, so four calls fill
    /// slots 0 to 3.
    /// </summary>
    int i;
    /// <summary>
    /// Prefab that is cloned once per car, so every traffic car gets its own Skidmarks instance.
    /// </summary>
    public Skidmarks skidmarks;
    /// <summary>
    /// Holds the trigger box of the most recently created car only.
    /// </summary>
    BoxCollider m_Collider;


    /// <summary>
    /// The spawned traffic cars, in creation order.
    /// </summary>
    GameObject[] cars;
	// Use this for initialization
	void Start () {
        // Sized for exactly the four create_car calls below; the hide and show methods index all
        // four slots.
        cars = new GameObject[4];

	    // When free_or_not is 2 no traffic is spawned and every cars entry stays null.
	    if(ApplicationModel.free_or_not!=2)
        {
            // Each call passes a world position, a Y rotation of 0 or 180 to face one way or the
            // other along the road, and the starting street name that the car's triger component
            // follows.
            create_car(new Vector3(240.44f, 1.5f, -36.16f),new Vector3(0,0,0),"d3");
            create_car(new Vector3(237.44f, 1.5f, 65.16f), new Vector3(0, 180, 0),"d1");
            create_car(new Vector3(240.44f, 1.5f, -116.16f), new Vector3(0, 0, 0),"d3");
            create_car(new Vector3(397.44f, 1.5f, -53.16f), new Vector3(0, 180, 0),"d2");
        }
       
    }
	
	// Update is called once per frame
	void Update () {
	   
	}

    /// <summary>
    /// Deactivates the four spawned cars without destroying them; expects Start to have filled all
    /// four slots.
    /// </summary>
    public void destroy_cars()
    {
        cars[0].SetActive(false);
        cars[1].SetActive(false);
        cars[2].SetActive(false);
        cars[3].SetActive(false);
    }
    /// <summary>
    /// Reactivates the same four objects hidden by destroy_cars.
    /// </summary>
    public void UN_destroy_cars()
    {
        cars[0].SetActive(true);
        cars[1].SetActive(true);
        cars[2].SetActive(true);
        cars[3].SetActive(true);

    }
    /// <summary>
    /// Builds one traffic car at pos_car with Euler rotation, and stores it in the next cars slot.
    /// The string d becomes the starting street for its route trigger.
    /// </summary>
    void create_car(Vector3 pos_car,Vector3 rotation,string d)
    {

        // Integer roll that selects which of the model branches below replaces the removed body.
        int i_car = Random.Range(1, 7);

        GameObject collider_box, wheel_rear_right, wheel_rear_left, wheel_front_left, wheel_front_right;
        GameObject other_model = null;

        // Created at the scene root and parented to the car further down, once the car has been
        // placed.
        GameObject name_street = new GameObject();

        mini = (GameObject)Instantiate(Resources.Load("McLaren MP4"));
        // Uses and then advances the shared index, so a fifth call would run past the four-slot
        // array.
        cars[i] = mini.gameObject;
        i++;

        // The McLaren body mesh is removed while its collider, wheels, dashboard and driving
        // components are kept and reused for the replacement model.
        Destroy(mini.transform.FindChild("body").gameObject);
        GameObject colider = mini.transform.FindChild("collider").gameObject;
        GameObject wheels = mini.transform.FindChild("Wheels").gameObject;
        wheel_front_left = wheels.transform.FindChild("FrontLeftWheel").gameObject;
        wheel_front_right = wheels.transform.FindChild("FrontRightWheel").gameObject;
        wheel_rear_right = wheels.transform.FindChild("RearRightWheel").gameObject;
        wheel_rear_left = wheels.transform.FindChild("RearLeftWheel").gameObject;

        // Each branch loads a different model and parents it under the car. It then resizes and
        // moves the existing collider to the new shape, scales the wheel group, places each wheel,
        // and sets the Wheel radius to match.
        if (i_car == 1)
        {
            other_model = (GameObject)Instantiate(Resources.Load("SUV"));
            colider.transform.localScale = new Vector3(1.52f, 2.12f, 1.59f);
            colider.transform.localPosition = new Vector3(0f, -0.77f, -.24f);
            other_model.transform.parent = mini.transform;
            other_model.transform.localScale = new Vector3(0.94f, 1f, 1f);
            other_model.transform.localPosition = new Vector3(-0.03f, -0.9563f, -0.732f);
            wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
            wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
            wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
            wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.135f);

            wheel_rear_right.transform.GetComponent<Wheel>().radius = .4f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .4f;



        }
        if (i_car == 2)
        {
            
            colider.transform.localScale = new Vector3(1.46f, 1.55f, 2.03f);
            colider.transform.localPosition = new Vector3(0, -0.71f, -.5f);
            other_model = (GameObject)Instantiate(Resources.Load("Taxi"));
            other_model.transform.localScale = new Vector3(0.94f, 0.91f, 1);
            other_model.transform.parent = mini.transform;
            other_model.transform.localPosition = new Vector3(-0.08f, -0.863f, -0.482f);
            wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
            wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
            wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
            wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.135f);

            wheel_rear_right.transform.GetComponent<Wheel>().radius = .4f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .4f;

        }
        if (i_car == 3)
        { colider.transform.localScale = new Vector3(1.46f, 1.55f, 2.03f);
            colider.transform.localPosition = new Vector3(0, -0.71f, -.5f);
            other_model = (GameObject)Instantiate(Resources.Load("Saloon"));
            other_model.transform.parent = mini.transform;
            other_model.transform.localScale = new Vector3(0.76f, 0.96f, 0.83f);
            other_model.transform.localPosition = new Vector3(-0.09f, -0.963f, -0.482f);
            wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            wheel_rear_right.transform.localPosition = new Vector3(0.73f, -0.27f, -1.761f);
            wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.751f);
            wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
            wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.135f);

            wheel_rear_right.transform.GetComponent<Wheel>().radius = .4f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .4f;
        }
        if (i_car == 4)
        {
           
            other_model = (GameObject)Instantiate(Resources.Load("CopCar"));
            colider.transform.localScale = new Vector3(1.46f, 1.55f, 2.03f);
            colider.transform.localPosition = new Vector3(0, -0.71f, -.5f);
            other_model.transform.parent = mini.transform;
            other_model.transform.localScale = new Vector3(0.95f, 0.88f, 0.92f);
            other_model.transform.localPosition = new Vector3(-0.098f, -0.803f, -1.202f);
            wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
            wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
            wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
            wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.135f);
            wheel_rear_right.transform.GetComponent<Wheel>().radius = .4f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .4f;


        }
        if (i_car == 5)
        {
            other_model = (GameObject)Instantiate(Resources.Load("Coupe"));
            colider.transform.localScale = new Vector3(1.46f, 1.55f, 2.03f);
            colider.transform.localPosition = new Vector3(0, -0.71f, -.5f);
            other_model.transform.parent = mini.transform;
            other_model.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
            other_model.transform.localPosition = new Vector3(-1.788f, -0.877f, -0.359f);
            wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
            wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
            wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
            wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.135f);
            wheel_rear_right.transform.GetComponent<Wheel>().radius = .4f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .4f;



        }
        if (i_car == 6)
        {

            other_model = (GameObject)Instantiate(Resources.Load("Pickup_Truck"));
            colider.transform.localScale = new Vector3(1.46f, 1.55f, 1.68f);
            colider.transform.localPosition = new Vector3(0, -0.71f, -.5f);
            other_model.transform.parent = mini.transform;
            other_model.transform.localScale = new Vector3(1f, 1f, 0.88f);
            other_model.transform.localPosition = new Vector3(-0.09f, -0.02f, -0.45f);
            wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
            wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
            wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
            wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.135f);

            wheel_rear_right.transform.GetComponent<Wheel>().radius = .4f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .4f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .4f;


        }
        if (i_car == 7)
        {

            other_model = (GameObject)Instantiate(Resources.Load("mgto"));
            GameObject collider = mini.transform.FindChild("Collider").gameObject;
            collider.transform.localScale = new Vector3(1, 0.9f, 1.3f);
            collider.transform.localPosition = new Vector3(0f, 0.07f, -0.53f);
            other_model.transform.parent = mini.transform;
            other_model.transform.localPosition = new Vector3(-0.18f, 0.095f, -0.44f);

            wheels.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            wheel_rear_right.transform.localPosition = new Vector3(0.67f, -0.29f, -1.68f);
            wheel_rear_left.transform.localPosition = new Vector3(-1f, -0.29f, -1.68f);
            wheel_front_left.transform.localPosition = new Vector3(-0.976f, -0.26f, 0.89f);
            wheel_front_right.transform.localPosition = new Vector3(0.673f, -0.26f, 0.89f);
            wheel_rear_right.transform.GetComponent<Wheel>().radius = .35f;
            wheel_rear_left.transform.GetComponent<Wheel>().radius = .35f;
            wheel_front_left.transform.GetComponent<Wheel>().radius = .35f;
            wheel_front_right.transform.GetComponent<Wheel>().radius = .35f;
            other_model.transform.localEulerAngles = new Vector3(1.45f, -180f, 0f);


        }
        // The model is loaded with its own rotation, so it is zeroed here to line up with the
        // car's forward axis.
        if (i_car != 7)
        {
            other_model.transform.localEulerAngles = new Vector3(0, 0, 0);
        }

        // Rotation and position are applied after the model and wheels are fitted, so all the
        // local offsets above move with the car.
        mini.transform.localEulerAngles = rotation;
        mini.GetComponent<MouseCarController>().target_1 = target1;
        mini.GetComponent<MouseCarController>().line = 1;
        mini.transform.position = pos_car;
        // Parenting after positioning keeps the trigger object's later local offset relative to
        // the car.
        name_street.transform.parent = mini.transform;
        // The dashboard gets the shared menu object but is hidden, since no player drives this
        // car.
        mini.transform.FindChild("dashboard").gameObject.GetComponent<DashBoard>().menu = firtly;
        mini.transform.FindChild("dashboard").gameObject.SetActive(false);
        mini.GetComponent<Drivetrain>().firtly = firtly;
        mini.GetComponent<Drivetrain>().light = firtly;
        mini.GetComponent<MouseCarController>().mini = mc;
        // Marks the controller as computer driven; together with the "mouse" controller and the
        // added controllerBotCar this puts the car under bot control.
        mini.GetComponent<MouseCarController>().isComp = true;
        mini.transform.tag = "Car";
        mini.GetComponent<CarDynamics>().SetController("mouse");
        // Engine volumes are halved, and the ABS, shift and crash references are cleared on this
        // car's SoundController.
        mini.GetComponent<SoundController>().engineThrottleVolume = 0.5f;
        mini.GetComponent<SoundController>().engineNoThrottleVolume = 0.5f;
        mini.GetComponent<SoundController>().ABSTrigger = null;
        mini.GetComponent<SoundController>().shiftTrigger = null;
        mini.GetComponent<SoundController>().crashHiSpeed = null;
        mini.GetComponent<SoundController>().crashLowSpeed = null;

        mini.AddComponent<controllerBotCar>().enabled = true;
        // Integer range excludes the upper bound, so each car gets a value from 22 to 31.
        mini.GetComponent<MouseCarController>().random_velocity = Random.Range(22,32);
        name_street.AddComponent<triger>().enabled = true;
        // Seeds the route with the street passed from Start; triger rewrites it at junctions.
        name_street.GetComponent<triger>().street = d;
        m_Collider = name_street.gameObject.AddComponent<BoxCollider>();
        //Give the trigger a collider and make it a trigger

        //Place the trigger 12 units along the z axis from the GameObject
        m_Collider.transform.localPosition = new Vector3(0, 0, 12);
        //Make the collider bigger
        m_Collider.size = new Vector3(13, 5, 12);
        // As a trigger the box reports overlaps to triger.OnTriggerEnter instead of colliding
        // physically. It sits 12 units ahead of the car, is 13 wide and 12 deep, and so reaches
        // waypoints before the car does.
        m_Collider.isTrigger = true;
        // Spawned at the world origin, and only this car's CarDynamics is pointed at it.
        Skidmarks skidmarks1 = Instantiate(skidmarks, Vector3.zero, Quaternion.identity) as Skidmarks;
        mini.transform.GetComponent<CarDynamics>().skidmarks = skidmarks1;
    }
}
