using UnityEngine;
using System.Collections.Generic;

///<summary>
/// Put this script onto the canvas.
/// Handles the sphere spawn position option cirkle from the appearance menu.
///</summary>
public class TrailsSphereSpawnPositionDataController : DataController {
	#region Document values
		private static SphereSpawnPositionModification spawnPosition = SphereSpawnPositionModification.standard;
	#endregion

	/// <summary>
	/// Entries must follow the order of the circler's choices, since the selection index reads from
	/// this list directly.
	/// </summary>
	public List<SphereSpawnPositionModification> options;

	///<summary>
	///Accesses the spawn position of spheres will be in a trails play.
	///</summary>
	public static SphereSpawnPositionModification SpawnPosition {
		get {
			return spawnPosition;
		}
	}

	///<inheritdoc/>
	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		// An index outside the list throws and keeps the previous spawn position.
		spawnPosition = options [selectionIndex];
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
