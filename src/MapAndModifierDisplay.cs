/*
 * Puts the object distanceToLeftBorder units from the left screen edge, in a space 500 units tall.
 */
using UnityEngine;

public class MapAndModifierDisplay : MonoBehaviour 
{
	public float distanceToLeftBorder;

	public void CustomStart ()
	{
		float height = 500;
		float pixelsPerUnit = Screen.height / height;
		// At 1920x1080, pixelsPerUnit is 2.16 and width is about 888.9, so x = -444.4 +
		// distanceToLeftBorder.
		float width = Screen.width / pixelsPerUnit;
		transform.localPosition = new Vector3(-width / 2 + distanceToLeftBorder, transform.localPosition.y, transform.localPosition.z);
	}
}
