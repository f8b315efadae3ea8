// Stand-ins for the orbit camera and the progress bar packages: the fields and calls that the
// scripts use.
using UnityEngine;

public class OrbitCamera : MonoBehaviour
{
	public Transform target;
	public float distance;
}

public class UIBarScript : MonoBehaviour
{
	public float currentValue, maxValue;

	public void UpdateValue(float current, float max)
	{
		currentValue = current;
		maxValue = max;
	}
}
