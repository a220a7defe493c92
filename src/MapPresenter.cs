using UnityEngine;
using System.Collections.Generic;

///<summary>
/// Put this script onto the map choice. Shows one map at a time and steps through them with its two
/// buttons, wrapping round.
///</summary>
public class MapPresenter : MonoBehaviour
{
	public List<GameObject> maps = new List<GameObject>();
	public OptionCirclerButon leftButton,
							  rightButton;

	private int currentMapIndex;

	void Start ()
	{
		leftButton.CustomStart ();
		rightButton.CustomStart ();
		showMap (0);
	}

	public void ButtonPressed(bool isLeft)
	{
		if (isLeft) {
			leftButton.Activated ();
			showMap ((currentMapIndex + maps.Count - 1) % maps.Count);
		} else {
			rightButton.Activated ();
			showMap ((currentMapIndex + 1) % maps.Count);
		}
	}

	///<summary>
	///Both buttons are lit while hovered.
	///</summary>
	public void OnHover(bool isOver)
	{
		if (isOver) {
			leftButton.getFocus ();
			rightButton.getFocus ();
		} else {
			leftButton.looseFocus ();
			rightButton.looseFocus ();
		}
	}

	private void showMap(int mapIndex)
	{
		currentMapIndex = mapIndex;
		for (int i = 0; i < maps.Count; i++) {
			maps [i].SetActive (i == mapIndex);
		}
	}
}
