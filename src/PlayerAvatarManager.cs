using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps one inactive avatar per player colour, normal or evil.
/// </summary>
public class PlayerAvatarManager
{
	private GameObject prefab;
	private bool evil;

	private List<GameObject> avatars;
	private float pixelsPerWorldUnit;
	/// <summary>
	/// The ink droplets the avatars can draw from.
	/// </summary>
	private int numberOfInkDropplets;

	public PlayerAvatarManager(GameObject prefab, bool evil)
	{
		this.prefab = prefab;
		this.evil = evil;
	}

	/// <summary>
	/// The pixels per world unit the avatars were last loaded for.
	/// </summary>
	public float PixelsPerWorldUnit
	{
		get { return pixelsPerWorldUnit; }
	}

	/// <summary>
	/// Creates the avatars the first time, each named after its colour's ID; every time, records
	/// the pixels per world unit and the number of ink droplets.
	/// </summary>
	public void loadAvatars()
	{
		if (avatars == null)
		{
			avatars = new List<GameObject>();
			foreach (ColorContainer color in GlobalColors.getPlayerColorsCopy())
			{
				GameObject avatar = (GameObject)Object.Instantiate(prefab);
				avatar.name = (evil ? "evil" : "") + color.ID;
				avatar.SetActive(false);
				avatars.Add(avatar);
			}
		}
		pixelsPerWorldUnit = GlobalData.getPixelPerWorldUnit();
		notifyOfMoreInkDroppletsProduced();
	}

	public void deactivateAllAvatars()
	{
		foreach (GameObject avatar in avatars)
		{
			avatar.SetActive(false);
		}
	}

	public void notifyOfMoreInkDroppletsProduced()
	{
		numberOfInkDropplets = GlobalPrefabManager.CurrentNumberOfDropplets;
	}
}
