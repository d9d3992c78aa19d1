using UnityEngine;

/// <summary>
/// Marks a computer-driven car; traffic_car and eight add it and only switch it on.
/// </summary>
public class controllerBotCar : MonoBehaviour {
}
