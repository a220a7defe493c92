using UnityEngine;
using System.Collections.Generic;

///<summary>
/// Put this script onto the canvas.
/// Handles the CenterWall option cirkle from the appearance menu.
///</summary>
public class RainCenterWallDataController : DataController {

	/// <summary>
	/// Entries must follow the order of the circler's choices, since the selection index reads from
	/// this list directly.
	/// </summary>
	public List<RainWallModification> options;

	#region Document values
		/// <summary>
		/// Static, so the chosen value is kept when this menu is left and is read globally.
		/// </summary>
		private static RainWallModification rainWallModification = RainWallModification.enabled;
	#endregion

	///<summary>
	///Accesses how the centerwall will behave in a rain play.
	///</summary>
	public static RainWallModification RainWallModification {
		get {
			return rainWallModification;
		}
	}

	///<inheritdoc/>
	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		// An index outside the list throws before the value changes.
		rainWallModification = options [selectionIndex];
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
