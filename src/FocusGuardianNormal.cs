using UnityEngine;

///<summary>
/// Put this script onto the menu. Moves the focus between menu items with the arrow keys, along
/// their selectOn links, and hands other arrow keys to the item that has focus.
///</summary>
public class FocusGuardianNormal : MonoBehaviour
{
	public MenuItemInterface currentFocusHolder;

	void Start ()
	{
		currentFocusHolder.getFocus (true);
	}

	void Update ()
	{
		handleArrow (KeyCode.UpArrow, currentFocusHolder.selectOnUp);
		handleArrow (KeyCode.DownArrow, currentFocusHolder.selectOnDown);
		handleArrow (KeyCode.LeftArrow, currentFocusHolder.selectOnLeft);
		handleArrow (KeyCode.RightArrow, currentFocusHolder.selectOnRight);
	}

	///<summary>
	///Moves the focus to the linked item when it is set and active; otherwise the focus holder
	///handles the key.
	///</summary>
	private void handleArrow (KeyCode key, MenuItemInterface linkedItem)
	{
		if (!Input.GetKeyDown (key)) {
			return;
		}
		if (linkedItem != null && linkedItem.IsActive) {
			currentFocusHolder.looseFocus ();
			currentFocusHolder = linkedItem;
			currentFocusHolder.getFocus (false);
		} else {
			currentFocusHolder.handleKeyCodeInput (key);
		}
	}
}
