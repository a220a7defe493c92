using UnityEngine;

///<summary>
/// Put this script onto a handle button object that is in an option cirkler set (see OptionCircler prefab).
///</summary>
public class OptionCirclerButon : MonoBehaviour
{
	#region Reference and value fields
		[System.NonSerialized] private static Color32 inactiveColor = new Color32 (210, 210, 210, 255);
		[System.NonSerialized] private static Color32 activeColor = new Color32 (255, 255, 0, 255);

		///<summary>
		///Master is needed to forward the enter and leave hover events.
		///</summary>
		public OptionCircler master;
		public bool isLeftButton = true;
		
		public bool isMapSelectButton;
		public MapPresenter mapPresenter;
		public float mapPresenterSplineMovement = 240;
	
		public RageSpline movingRagespline;
		private Vector3 normalSplinePosition,
						activatedSplinePosition;
		/// <summary>
		/// Static and shared by every button. It must be assigned before any button animates, or
		/// Update fails.
		/// </summary>
		public static AnimationCurve splineReturnCurve;

		// switch fields
			private const float splineReturnDuration = 0.4f;
			private const float splineMovement = 48;
				private float actualSplineMovement;
				private float splineMovementTimePassed;
				private CirclerButtonState state = CirclerButtonState.idle;
	#endregion

	/// <summary>
	/// Must run before Activated, because it fixes the rest and pushed positions from the spline's
	/// position at that moment.
	/// </summary>
	public void CustomStart()
	{
		if (isMapSelectButton) {
			// Map buttons scale their travel with their own scale. At scale 0.5 the travel is 240
			// × 0.5 = 120 units.
			actualSplineMovement = mapPresenterSplineMovement * transform.localScale.x;
		} else {
			actualSplineMovement = splineMovement;
		}

		normalSplinePosition = movingRagespline.transform.localPosition;
		float pushOffset;
		if (isLeftButton) {
			// Left buttons are pushed toward negative x and right buttons toward positive x.
			pushOffset = -actualSplineMovement;
		} else {
			pushOffset = actualSplineMovement;
		}
		activatedSplinePosition = new Vector3(normalSplinePosition.x + pushOffset, normalSplinePosition.y, normalSplinePosition.z);
	}

	///<summary>
	///Is triggered by an enter hover event.
	///</summary>
	public void OnHover(bool isOver)
	{
		if (isMapSelectButton) {
			mapPresenter.OnHover( isOver ); // forward event
		} else {
			master.OnHover( isOver ); // forward event
		}
	}

	#region Focus timing methods
		public void getFocus()
		{
			movingRagespline.SetFillColor1(activeColor);
			movingRagespline.RefreshMesh(false, false, false);
		}

		public void looseFocus()
		{
			movingRagespline.SetFillColor1(inactiveColor);
			movingRagespline.RefreshMesh(false, false, false);
		}
	#endregion

	#region Edge timings
		///<summary>
		///Is triggered by an press event.
		///</summary>
		public void OnPress(bool isPressed)
		{
			// Only the press edge counts, and a disabled component ignores input.
			if (enabled && isPressed)
			{
				if (isMapSelectButton) {
					this.mapPresenter.ButtonPressed (isLeftButton);
				} else {
					this.master.ButtonPressed (isLeftButton);
				}
			}
		}
	#endregion

	///<summary>
	///Moves the button to its activated position, from where it returns to its original position over a short while.
	///</summary>
	public void Activated()
	{
		state = CirclerButtonState.activated;
		movingRagespline.transform.localPosition = activatedSplinePosition;
		splineMovementTimePassed = 0;
	}

	/// <summary>
	/// Eases from the pushed position back to rest over 0.4 seconds. The last frame may evaluate
	/// the curve slightly past 1 before the state returns to idle.
	/// </summary>
	private void Update()
	{
		if (state == CirclerButtonState.activated) // currently moving back
		{
			this.splineMovementTimePassed += Time.deltaTime;
			// calculate splines new position
			movingRagespline.transform.localPosition = Vector3.Lerp(
				activatedSplinePosition,
				normalSplinePosition,
				splineReturnCurve.Evaluate(this.splineMovementTimePassed / splineReturnDuration )
			);

			if (splineMovementTimePassed > splineReturnDuration)
			{
				state = CirclerButtonState.idle;
			}
		}
	}

	private enum CirclerButtonState
	{
		idle,
		activated
	}
}
