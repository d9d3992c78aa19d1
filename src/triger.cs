/*
 * Routes a traffic car between streets named d1 to d5 by reacting to the waypoint triggers that
 * its forward box enters. Only waypoints tagged target_tag whose parent's name matches the current
 * street count. At named junction points the car's MouseCarController is told to brake, and street
 * is switched to the next street, sometimes at random. FindClosestEnemy separately picks the
 * nearest object ahead of this transform.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class triger : MonoBehaviour {
    /// <summary>
    /// Last waypoint object that passed the street filter.
    /// </summary>
    public GameObject gos;
    int i;
    /// <summary>
    /// Name of the street whose waypoints this car follows; set when the car is created and
    /// rewritten at junctions.
    /// </summary>
    public string street;
    string str1, str2, str3;
    GameObject parent;
    // Use this for initialization
    void Start () {
        i = 0;
        // Caches the car this trigger object is parented under, since every junction branch sets
        // brake2 on that car's MouseCarController.
        parent = gameObject.transform.parent.gameObject;
    }

        void Update () {

        
    }
    private void OnTriggerEnter(Collider other )
    {
        // Waypoints under any other street are ignored, so crossing roads do not disturb the
        // route.
        if (other.gameObject.tag == "target_tag" && other.transform.parent.gameObject.name == street)
        {
            if (other.transform.name == "3" && other.transform.parent.name == "d1")
            {
                // Range(1, 4) yields 1, 2 or 3, so from d1 the car continues on d1, d2 or d3.
                int i = Random.Range(1, 4);
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                Debug.Log("3 " + i);
                street = "d" + i;
                
            }



            if (other.transform.name == "d3_d2" && other.transform.parent.name == "d3")
            {

                // Yields 2 or 3, picking d2 or d3.
                int i = Random.Range(2, 4);

                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;

                street = "d" + i;
                Debug.Log(street);
            }



            if (other.transform.name == "d2_to_d3" && other.transform.parent.name == "d2")
            {
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + 3;
                Debug.Log(street);
            }
            if (other.transform.name == "d4_d3" && other.transform.parent.name == "d4")
            {
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + 3;
                Debug.Log(street);
            }
            if (other.transform.name == "d3_d4" && other.transform.parent.name == "d3")
            {
                // Yields 3 or 4, picking d3 or d4.
                int i = Random.Range(3, 5);
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + i;
                Debug.Log(street);
            }




            if (other.transform.name == "d3_to_d2" && other.transform.parent.name == "d3")
            {
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + 2;



                Debug.Log(street);
            }

            if (other.transform.name == "d2_d5" && other.transform.parent.name == "d2")
            {
                // Two-way roll mapped to a choice: 1 becomes d2 and 2 becomes d5.
                int i = Random.Range(1, 3);
                if (i == 1) { i = 2; }
                else i = 5;
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + i;
                Debug.Log(street);
            }
            if (other.transform.name == "d5_d3" && other.transform.parent.name == "d5")
            {
                // Same two-way roll, mapping 1 to d3 and 2 to d5.
                int i = Random.Range(1, 3);
                if (i == 1) { i = 3; }
                else i = 5;
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + i;
                Debug.Log(street);
            }
            if (other.transform.name == "d5_to_d1" && other.transform.parent.name == "d5")
            {
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
                street = "d" + 1;
                Debug.Log(street);
            }
            gos = other.gameObject;
            // A waypoint named brake on the current street slows the car without changing its
            // route.
            if (other.transform.name == "brake")
            {
                parent.gameObject.GetComponent<MouseCarController>().brake2 = true;
            }
        }
}
    /// <summary>
    /// Returns the object in gos with the smallest distance from this transform among those in
    /// front of it, or null if the array is empty or none qualify.
    /// </summary>
    GameObject FindClosestEnemy(GameObject[] gos) { 

    GameObject closest = null;
    float distance = Mathf.Infinity; 
                Vector3 position = transform.position; 

        foreach (GameObject go in gos) 
            { 
            if (go != null) {
                    Vector3 diff = transform.InverseTransformPoint (go.transform.position);
                    // Bearing measured from local forward; for a local offset of (1, 0, 1) the
                    // angle is 45, and for (0, 0, -2) it is 180, which is rejected.
                    float angle = Mathf.Atan2(diff.x, diff.z) * Mathf.Rad2Deg;
                    Vector3 diff1 = (go.transform.position - position);
                    // Squared distance keeps the same ordering as true distance without a square
                    // root.
                    float curDistance = diff1.sqrMagnitude;
                    if(angle>-90 && angle <90)
                    if (curDistance < distance) 
                    {
                        closest = go; 
                        distance = curDistance; 
                
                    }
                }
            } 
            return closest; 
    }
}
