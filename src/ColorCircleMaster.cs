/*
 * Drives a pool of rings that start one after another at a fixed interval. Start builds the
 * per-colour vertex data on the first ring, clones it to fill the pool, then backdates every
 * ring's start time so the rings already look evenly spread. From then on, Update restarts the
 * oldest ring each interval with the next player colour.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColorCircleMaster : MonoBehaviour 
{
	public ColorCircle initialCircle;

	public int numberOfCircles = 15;

	private int nextCircleIndex = 0;

	private List<ColorCircle> allColorCircles;
	List<ColorContainer> allPlayerColors;	
	private int nextPlayerColorIndex = 0;

	public float delayBetweenCircles = 3.5f;

	private float lastCircleResetTime;

	public List<Color32[]> allPlayerMeshColors;

	void Start () 
	{
		// Must run first: restart reads allPlayerMeshColors, which this call fills.
		initialCircle.initializeColorsForAll();
		allPlayerColors = GlobalColors.getPlayerColorsCopy();
		allColorCircles = new List<ColorCircle>();
		allColorCircles.Add(initialCircle);
		for (int i = 1; i < numberOfCircles; i++)
		{
			GameObject newSpline = (GameObject)Instantiate(initialCircle.gameObject);
			newSpline.transform.parent = transform;
			ColorCircle script = newSpline.GetComponent<ColorCircle>();
			// The clones get their own mesh and scale reset. They reuse the colour list already
			// stored here.
			script.initializeVariables();
			allColorCircles.Add(script);
		}		

		// Backdating by one interval makes the first restart fire on the next frame. It resets
		// ring 0, which startAllCircles gave the oldest start time.
		lastCircleResetTime = Time.time - delayBetweenCircles;
		startAllCircles();
	}

	void Update () 
	{
		if (Time.time - lastCircleResetTime > delayBetweenCircles)
		{
			restartNextCircle();
		}
	}

	public void restartNextCircle()
	{
		// Adding the interval instead of reading Time.time keeps restarts exactly
		// delayBetweenCircles apart, even when frames are late.
		lastCircleResetTime += delayBetweenCircles;

		allColorCircles[nextCircleIndex].restart(lastCircleResetTime, allPlayerColors[nextPlayerColorIndex]);

		nextPlayerColorIndex++;
		nextCircleIndex++;

		// Colours wrap after 12, so allPlayerColors needs at least 12 entries.
		if (nextPlayerColorIndex >= 12)
			nextPlayerColorIndex = 0;

		if (nextCircleIndex >= numberOfCircles)
			nextCircleIndex = 0;
	}

	/// <summary>
	/// Walks the pool backwards, each ring starting one interval earlier than the next one. With 15
	/// rings at 3.5 s, ring 14 starts 3.5 s ago and ring 0 starts 52.5 s ago, so ring 0 is at scale
	/// 85.25. The colour index carries over into restartNextCircle.
	/// </summary>
	public void startAllCircles()
	{
		float fauxStartTime = Time.time;

		for (int i = allColorCircles.Count - 1; i >= 0; i--)
		{
			fauxStartTime -= delayBetweenCircles;
			allColorCircles[i].restart(fauxStartTime, allPlayerColors[nextPlayerColorIndex]);

			nextPlayerColorIndex++;

			if (nextPlayerColorIndex >= 12)
				nextPlayerColorIndex = 0;
		}
	}
}
