using UnityEngine;

///<summary>
/// Put this script onto the canvas.
/// Handles the dodge option cirkle from the appearance menu.
///</summary>
public class ArenaDodgeDataController : DataController {
	#region Document values
		/// <summary>
		/// Static, so the choice is kept after leaving the menu and is read from anywhere.
		/// </summary>
		private static DodgeModifiedBehavior dodgeBehavior = DodgeModifiedBehavior.standard;
	#endregion

	///<summary>
	///Accesses how the dodge button will behave in a arena play.
	///</summary>
	public static DodgeModifiedBehavior DodgeBehavior {
		get {
			return dodgeBehavior;
		}
	}

	///<inheritdoc/>
	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		// Any index other than 0 or 1 leaves the previous behaviour unchanged.
		if (selectionIndex == 0) {
			dodgeBehavior = DodgeModifiedBehavior.standard;
		} else if (selectionIndex == 1) {
			dodgeBehavior = DodgeModifiedBehavior.off;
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
