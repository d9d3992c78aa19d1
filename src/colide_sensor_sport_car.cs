/*
 * Acts as a physics sensor that copies contact state into static flags on sportCar, seven and
 * truck_in_city_controller. Any ongoing collision marks vehicles as damaged. When menu_level is 2,
 * triggers named Cube1 to Cube6 set the matching cube flags to true on enter and stay, and to
 * false on exit. Cube5 and Cube6 reach only truck_in_city_controller. Objects are matched by exact
 * GameObject name, so renaming an object in the scene silently disconnects it.
 */
using UnityEngine;

public class colide_sensor_sport_car : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs every physics step while touching anything, so any contact marks both sportCar and
	/// seven damaged, and the truck in its own level.
	/// </summary>
	void OnCollisionStay(Collision collisionInfo)
	{
		// Logs once per physics step for every touching object, so the output grows fast during
		// long contacts.
		Debug.Log (collisionInfo.gameObject.name); 
		sportCar.isDamaged = true;
		seven.isDamaged = true;
		// Truck damage is only flagged in this scene, but sportCar and seven are flagged in every
		// scene.
		if (Application.loadedLevelName == "truck_in_city")
		{
			truck_in_city_controller.isDamaged = true;
		}
		
				// eight is damaged only when the other body is eight's driver in free_mode with
				// free_or_not equal to 2; any other contact there still damages sportCar and seven
				// above.
				if (Application.loadedLevelName == "free_mode" && ApplicationModel.free_or_not == 2)
				{
						if (collisionInfo.gameObject == eight.driver.gameObject)
						{			
								eight.isDamaged = true;	
						}
				}


	}

	/// <summary>
	/// Exit clears only the cube flags; restrict is set on enter and is never cleared here.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		// With any other menu_level, trigger contacts change no flags at all.
		if (ApplicationModel.menu_level == 2)
		{
			if (other.gameObject.name == "Cube1")
			{
				Debug.Log("cube1= false");
				sportCar.cube1 = false;
				seven.cube1 = false;
				truck_in_city_controller.cube1 = false;
			}

			if (other.gameObject.name == "Cube2")
			{
				Debug.Log("cube2= false");
				sportCar.cube2 = false;
				seven.cube2 = false;
				truck_in_city_controller.cube2 = false;
			}

			if (other.gameObject.name == "Cube3")
			{
				Debug.Log("cube3= false");
				sportCar.cube3 = false;
				seven.cube3 = false;
				truck_in_city_controller.cube3 = false;
			}

			if (other.gameObject.name == "Cube4")
			{
				Debug.Log("cube4= false");
				sportCar.cube4 = false;
				seven.cube4 = false;
				truck_in_city_controller.cube4 = false;
			}

			if (other.gameObject.name == "Cube5")
			{
				Debug.Log("cube5= false");
				truck_in_city_controller.cube5 = false;
			}

			if (other.gameObject.name == "Cube6")
			{
				Debug.Log("cube6= false");
				truck_in_city_controller.cube6 = false;
			}
		}
	}


	void OnTriggerEnter(Collider other)
	{
		if (ApplicationModel.menu_level == 2)
		{
			if (other.gameObject.name == "Cube1")
			{
				sportCar.cube1 = true;
				seven.cube1 = true;
				truck_in_city_controller.cube1 = true;
				Debug.Log("cube1 = true");
			}
			
			if (other.gameObject.name == "Cube2")
			{
				seven.cube2 = true;
				truck_in_city_controller.cube2 = true;
				sportCar.cube2 = true;
				Debug.Log("cube2= true");
			}
			
			if (other.gameObject.name == "Cube3")
			{
				seven.cube3 = true;
				truck_in_city_controller.cube3 = true;
				sportCar.cube3 = true;
				Debug.Log("cube3= true");
			}
			
			if (other.gameObject.name == "Cube4")
			{
				seven.cube4 = true;
				truck_in_city_controller.cube4 = true;
				sportCar.cube4 = true;
				Debug.Log("cube4= true");
			}

			if (other.gameObject.name == "Cube5")
			{
				truck_in_city_controller.cube5 = true;
				Debug.Log("cube5= true");
			}

			if (other.gameObject.name == "Cube6")
			{
				truck_in_city_controller.cube6 = true;
				Debug.Log("cube6= true");
			}

			// Set only on enter, not on stay, so a flag reset elsewhere stays false until the
			// object is entered again.
			if (other.gameObject.name == "restrict")
			{
				sportCar.restrict = true;
				seven.restrict = true;
				truck_in_city_controller.restrict = true;
				Debug.Log("restricted");
			}
		}
	}

	/// <summary>
	/// Repeats the enter assignments on later physics steps while overlapping, so a cube flag that
	/// other code clears comes back to true until the trigger is left.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (ApplicationModel.menu_level == 2)
		{
			if (other.gameObject.name == "Cube1")
			{
				sportCar.cube1 = true;
				seven.cube1 = true;
				truck_in_city_controller.cube1 = true;
				Debug.Log("cube1 = true");
			}

			if (other.gameObject.name == "Cube2")
			{
				sportCar.cube2 = true;
				seven.cube2 = true;
				truck_in_city_controller.cube2 = true;
				Debug.Log("cube2= true");
			}

			if (other.gameObject.name == "Cube3")
			{
				sportCar.cube3 = true;
				seven.cube3 = true;
				truck_in_city_controller.cube3 = true;
				Debug.Log("cube3= true");
			}

			if (other.gameObject.name == "Cube4")
			{
				sportCar.cube4 = true;
				seven.cube4 = true;
				truck_in_city_controller.cube4 = true;
				Debug.Log("cube4= true");
			}

			if (other.gameObject.name == "Cube5")
			{
				truck_in_city_controller.cube5 = true;
				Debug.Log("cube5= true");
			}

			if (other.gameObject.name == "Cube6")
			{
				truck_in_city_controller.cube6 = true;
				Debug.Log("cube6= true");
			}

		}
	}



}
