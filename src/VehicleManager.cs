using UnityEngine;

/// <summary>
/// The level's bikes: shows the chosen one, hands it to the camera and the HUD, and puts it back
/// at the respawn point.
/// </summary>
public class VehicleManager : MonoBehaviour
{
    public BikeControl[] vehicles;
    public Vector3 respawnPoint;
    int currentVehicle;

    void Start()
    {
        SelectVehicle(0);
    }

    public void Respawn()
    {
        vehicles[currentVehicle].transform.localPosition = respawnPoint;
    }

    public void startAutoAcceleration()
    {
        Camera.main.GetComponent<BikeCamera>().isAutoAccel = true;
    }

    public void SelectNextVehicle()
    {
        SelectVehicle((currentVehicle + 1) % vehicles.Length);
    }

    public void SelectPreviousVehicle()
    {
        SelectVehicle((currentVehicle + vehicles.Length - 1) % vehicles.Length);
    }

    void SelectVehicle(int vehicle)
    {
        vehicles[currentVehicle].gameObject.SetActive(false);
        currentVehicle = vehicle;
        vehicles[vehicle].gameObject.SetActive(true);
        Camera.main.GetComponent<BikeCamera>().target = vehicles[vehicle];
        FindObjectOfType<HUDMenuEventListner>().SetTarget(vehicles[vehicle]);
    }
}
