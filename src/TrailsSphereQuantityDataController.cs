using UnityEngine;
using System.Collections.Generic;

///<summary>
/// Put this script onto the canvas.
/// Handles the sphere quantity option cirkle from the appearance menu.
///</summary>
public class TrailsSphereQuantityDataController : DataController {

	/// <summary>
	/// Entries must follow the order of the circler's choices, since the selection index reads from
	/// this list directly.
	/// </summary>
	public List<SphereQuantityModification> options;

	#region Document values
		private static SphereQuantityModification sphereQuantity = SphereQuantityModification.standard;
	#endregion

	///<summary>
	///Accesses the quantity of spheres will be in a trails play.
	///</summary>
	public static SphereQuantityModification SphereQuantity {
		get {
			return sphereQuantity;
		}
	}

	///<inheritdoc/>
	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		// An index outside the list throws and keeps the previous quantity.
		sphereQuantity = options [selectionIndex];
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
