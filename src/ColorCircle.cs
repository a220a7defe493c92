/*
 * Draws one growing, fading ring that is recycled with a new player colour. initializeColorsForAll
 * fills the master's shared list with one vertex-colour array per player colour, and it must run
 * before any restart reads that list. After restart, Update scales the ring up linearly from the
 * start time it was given.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColorCircle : MonoBehaviour 
{
	private enum State
	{
		waiting,
		growing
	}

	public float growthPerSecond = 0.5f;
	public byte alpha = 30;

	private const float initialZoom = 59f;

	private Mesh mesh;
	private RageSpline ragespline;

	/// <summary>
	/// Unused by this class and separate from the colour ID that restart uses as its index.
	/// </summary>
	public int allPlayerMeshColorsStaticListIndex;

	private State state = State.waiting;

	private float growthStartTime;

	public ColorCircleMaster colorCircleMaster;

	void Start ()
	{
	}

	void Update () 
	{
		// Scale grows linearly from the start time: with growthPerSecond 0.5, a ring started 4
		// seconds ago has scale 59 + 4 * 0.5 = 61.
		if (state == State.growing)
		{
			float newZoom = (Time.time - growthStartTime) * growthPerSecond + initialZoom;	
			transform.localScale = new Vector3(newZoom, newZoom, 1);
		}
	}

	/// <summary>
	/// Recolours this spline's outline once per player colour and stores the refreshed mesh's
	/// vertex colours, in the order of getPlayerColorsCopy.
	/// </summary>
	public void initializeColorsForAll()
	{
		initializeVariables();

		colorCircleMaster.allPlayerMeshColors = new List<Color32[]>();

		List<ColorContainer> colors = GlobalColors.getPlayerColorsCopy();
		for (int i = 0; i < colors.Count; i++)
		{
			Color32 color = colors[i].Color;
			// The player colour keeps its RGB but takes this ring's alpha.
			color.a = alpha;
			ragespline.SetOutlineColor1(color);
			ragespline.RefreshMesh(false, false, false);
			colorCircleMaster.allPlayerMeshColors.Add(mesh.colors32);
		}
	}

	/// <summary>
	/// Every ring must call this before restart, since restart writes into the cached mesh.
	/// </summary>
	public void initializeVariables()
	{
		ragespline = GetComponent<RageSpline>();
		mesh = ragespline.Mfilter.mesh;
		transform.localPosition = Vector3.zero;
		transform.localScale = new Vector3(initialZoom, initialZoom, 1);
	}

	public void restart(float startTime, ColorContainer color)
	{
		transform.localScale = new Vector3(initialZoom, initialZoom, 1);

		// color.ID is used as the list index, so each ID must equal that colour's position in the
		// stored list.
		mesh.colors32 = colorCircleMaster.allPlayerMeshColors[color.ID];

		growthStartTime = startTime;
		state = State.growing;
	}
}
