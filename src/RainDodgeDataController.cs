using UnityEngine;

///<summary>
/// Put this script onto the canvas.
/// Handles the dodge option cirkle from the appearance menu.
///</summary>
public class RainDodgeDataController : DataController {
	#region Document values
		/// <summary>
		/// Static, so the choice is kept after leaving the menu and is read from anywhere.
		/// </summary>
		private static DodgeModifiedBehavior dodgeBehavior = DodgeModifiedBehavior.standard;
	#endregion

	///<summary>
	///Accesses how the dodge button will behave in a rain play.
	///</summary>
	public static DodgeModifiedBehavior DodgeBehavior {
		get {
			return dodgeBehavior;
		}
	}

	///<inheritdoc/>
	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		// Unknown indexes fall back to standard, so the order is standard, fly, off.
		if (selectionIndex == 1) {
			dodgeBehavior = DodgeModifiedBehavior.fly;
		} else if (selectionIndex == 2) {
			dodgeBehavior = DodgeModifiedBehavior.off;
		} else {
			dodgeBehavior = DodgeModifiedBehavior.standard;
		}
	}

	///<inheritdoc/>
	public override int getInitialSelection()
	{
		return 0;
	}

	///<inheritdoc/>
	internal override void CustomStart()
	{
	}
}
