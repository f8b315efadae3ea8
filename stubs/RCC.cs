// Stand-in for the Realistic Car Controller package: the fields and calls that the scripts use.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float NoS;
}

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
	public float height, distance;
	public int cameraMode;

	public void SetPlayerCar(GameObject car)
	{
		playerCar = car.transform;
	}

	public void ChangeCamera()
	{
		cameraMode++;
	}
}

public class RCC_DashboardInputs : MonoBehaviour
{
	public RCC_CarControllerV3 currentCarController;
}

public class RCC_MobileButtons : MonoBehaviour
{
	public RCC_CarControllerV3 carControllers;
}

public class RCC_UIController : MonoBehaviour
{
	public bool pressing;
}
