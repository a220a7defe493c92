/*
 * Menu item whose only visible effect is recolouring the listed texts: one colour while it holds
 * focus, the original colour after it loses focus. Hover, key input and start do nothing, and it
 * reports active.
 */
using UnityEngine;
using System.Collections.Generic;

public class OneSwitchSpacePlayerSelector : MenuItemInterface 
{
	public FocusGuardianNormal guardian;

	public Color originalPlayerSelectTextColor;
	public Color oneSwitchPlayerSelectTextColor;
	
	public List<DynamicText> textsToModify = new List<DynamicText>();

	/// <summary>
	/// Applies one colour to every text in textsToModify.
	/// </summary>
	private void ColorAllLabels(Color color)
	{
		for (int i = 0; i < textsToModify.Count; i++) {
			textsToModify[i].color = color;		
		}
	}
	
	/// <summary>
	/// Asks the guardian, not the inherited hasFocus field.
	/// </summary>
	public bool hasFocus()
	{
		return guardian.currentFocusHolder == this;
	}

	private bool isActive = true;

	public override void OnHover (bool isOver)
	{
	}

	public override void getFocus (bool duringPreperation)
	{
		ColorAllLabels(oneSwitchPlayerSelectTextColor);
	}

	public override void looseFocus ()
	{
		ColorAllLabels(originalPlayerSelectTextColor);
	}

	public override void handleKeyCodeInput (KeyCode key)
	{
	}

	public override void CustomStart ()
	{
	}

	public override bool IsActive
	{
		get
		{
			return isActive;
		}
	}
}
