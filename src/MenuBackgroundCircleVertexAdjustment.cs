/*
 * Sets a spline's vertex density and anti-aliasing width. They are either copied from another
 * spline or chosen by the menu-background chooser for the spline's on-screen size. CustomStart
 * must run before updateMeshes.
 */
using UnityEngine;

public class MenuBackgroundCircleVertexAdjustment : MonoBehaviour 
{
	private const float aliasingAdjustmentForColoredBackgroundAt500 = 0.45f;
	private const float aliasingAdjustmentForColoredBackgroundAt1080 = 0.1f;
	
	int lastScreenHeight = 0;
	float zoom;

	RageSpline spline;

	public bool shouldUpdateAfterZoom;
	/// <summary>
	/// Zero means the actual lossy scale is used instead of a fixed size.
	/// </summary>
	public float fixedZoom = 0;

	public bool hasColoredGraphicsInBackground;

	public bool shamelesslyStealValuesFromAnotherSpline;
	public RageSpline splineToStealFrom;

	public void CustomStart () 
	{
		spline = GetComponent<RageSpline>();
	}

	public void updateMeshes()
	{
		if (shamelesslyStealValuesFromAnotherSpline)
			{

				spline.VertexDensity = splineToStealFrom.VertexDensity;
				// Dividing by the source's world scale turns its width into a per-unit value.
				spline.antiAliasingWidth = splineToStealFrom.antiAliasingWidth / splineToStealFrom.transform.lossyScale.x;

				spline.RefreshMesh();
		 
			}
			else
			{
			zoom = transform.lossyScale.x;
			lastScreenHeight = Screen.height;
		
			DensityAndAliasingChooser densityChooser = DensityAndAliasingChooser.getMenuBackgroundCircleChooser();

				float sizeAfterZooming = fixedZoom != 0 ? fixedZoom : zoom;

				// The chooser is given scale times screen height. A scale of 0.5 at 1080 pixels
				// asks for 540.
				DensityAndAliasingData densityData = densityChooser.getBestDensityAndAliasingDataFor(sizeAfterZooming * lastScreenHeight);

				if (hasColoredGraphicsInBackground)
				{
					// The adjustment is 0.45 at a height of 500 and 0.1 at 1080. Mathf.Lerp
					// clamps, so other heights keep the nearest endpoint.
					float coloredBackgroundAdjustment = Mathf.Lerp(aliasingAdjustmentForColoredBackgroundAt500, aliasingAdjustmentForColoredBackgroundAt1080, (Screen.height - 500f) / 580f);

						spline.antiAliasingWidth = densityData.AliasingWidth + coloredBackgroundAdjustment;
				}
				else
				{
					spline.antiAliasingWidth = densityData.AliasingWidth;
				}
		
		        spline.VertexDensity = densityData.VertexDensity;

				spline.RefreshMesh();
			}
	}
}
