using UnityEngine;
using System.Collections.Generic;

///<summary>
/// Put this script onto an option cirkler set (see OptionCircler prefab). Shows one of its choices
/// at a time, steps through them with its two buttons and hands each selection to its data controller.
///</summary>
public class OptionCircler : MenuItemInterface
{
	#region Reference and value fields
		///<summary>
		///One label object per choice, in the order of the choices.
		///</summary>
		public List<I2.Loc.Localize> choices = new List<I2.Loc.Localize>();
		///<summary>
		///Left empty where no controller keeps the setting.
		///</summary>
		public DataController dataController;
		public OptionCirclerButon leftButton,
								  rightButton;

		public static Color highlightNonStandardSelectionColor = new Color (1f, 0.6f, 0f);

		private int currentSelectionIndex;
	#endregion

	public int CurrentSelectionIndex
	{
		get {
			return currentSelectionIndex;
		}
	}

	///<summary>
	///Shows only the label of the choice and tells the data controller.
	///</summary>
	public void selectOptionByIndex(int selectionIndex)
	{
		currentSelectionIndex = selectionIndex;
		for (int i = 0; i < choices.Count; i++) {
			choices [i].gameObject.SetActive (i == selectionIndex);
		}
		if (dataController != null) {
			dataController.reactToSelection (choices [selectionIndex], selectionIndex);
		}
	}

	///<summary>
	///Moves the pressed button and selects the previous or next choice, wrapping round.
	///</summary>
	public void ButtonPressed(bool isLeft)
	{
		if (isLeft) {
			leftButton.Activated ();
			selectOptionByIndex ((currentSelectionIndex + choices.Count - 1) % choices.Count);
		} else {
			rightButton.Activated ();
			selectOptionByIndex ((currentSelectionIndex + 1) % choices.Count);
		}
	}

	public override void CustomStart()
	{
		leftButton.CustomStart ();
		rightButton.CustomStart ();
		int initialSelection = 0;
		if (dataController != null) {
			dataController.CustomStart ();
			initialSelection = dataController.getInitialSelection ();
		}
		selectOptionByIndex (initialSelection);
	}

	#region Focus
		public override void getFocus(bool duringPreperation)
		{
			hasFocus = true;
			lightButtons (true);
		}

		public override void looseFocus()
		{
			hasFocus = false;
			lightButtons (false);
		}

		///<summary>
		///Buttons are lit while hovered, and stay lit on leaving while the circler has focus.
		///</summary>
		public override void OnHover(bool isOver)
		{
			if (isOver || !hasFocus) {
				lightButtons (isOver);
			}
		}

		private void lightButtons(bool lit)
		{
			if (lit) {
				leftButton.getFocus ();
				rightButton.getFocus ();
			} else {
				leftButton.looseFocus ();
				rightButton.looseFocus ();
			}
		}
	#endregion

	///<summary>
	///The left and right arrows act as the buttons.
	///</summary>
	public override void handleKeyCodeInput(KeyCode key)
	{
		if (key == KeyCode.LeftArrow) {
			ButtonPressed (true);
		} else if (key == KeyCode.RightArrow) {
			ButtonPressed (false);
		}
	}

	public override bool IsActive
	{
		get {
			return gameObject.activeSelf;
		}
	}
}
