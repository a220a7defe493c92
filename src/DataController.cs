using UnityEngine;

///<summary>
/// Base for the scripts that keep the value behind one option circler; the circler hands every
/// selection to it.
///</summary>
public abstract class DataController : MonoBehaviour {

	///<summary>
	///Is called by the option circler whenever its selection changes.
	///</summary>
	public abstract void reactToSelection(I2.Loc.Localize selection, int selectionIndex);

	///<summary>
	///Returns the index of the choice the option circler selects at start.
	///</summary>
	public abstract int getInitialSelection();

	///<summary>
	///Is called by the option circler's CustomStart, before the initial selection is made.
	///</summary>
	internal abstract void CustomStart();
}
