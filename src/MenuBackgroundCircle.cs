/*
 * Records the object's world-space X scale and the screen height whenever either one changes.
 */
using UnityEngine;

public class MenuBackgroundCircle : MonoBehaviour 
{
	int lastScreenHeight = 0;
	float zoom;

	void Start ()
	{
		zoom = transform.lossyScale.x;
	}

	void Update () 
	{
		if (transform.lossyScale.x != zoom || Screen.height != lastScreenHeight)
		{
			zoom = transform.lossyScale.x;
			lastScreenHeight = Screen.height;
		}
	}
}
