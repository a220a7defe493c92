using UnityEngine;
using System.Collections.Generic;

///<summary>
/// Put this script onto the canvas.
/// Handles the playfield size option cirkle from the appearance menu.
///</summary>
public class TrailsPlayfieldSizeDataController : DataController {

	/// <summary>
	/// Entries must follow the order of the circler's choices, since the selection index reads from
	/// this list directly.
	/// </summary>
	public List<PlayfieldSizeModifier> options;

	#region Document values
		private static PlayfieldSizeModifier playfieldSize = PlayfieldSizeModifier.standard;
	#endregion

	///<summary>
	///Accesses the size of the playfield in a trails play.
	///</summary>
	public static PlayfieldSizeModifier PlayfieldSize
	{
		get {
			return playfieldSize;
		}
	}

	///<inheritdoc/>
	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		// An index outside the list throws and keeps the previous size.
		playfieldSize = options [selectionIndex];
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
