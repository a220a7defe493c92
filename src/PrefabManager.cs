using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A pool of inactive clones of one prefab under an object of its own; it grows when every object
/// is in use.
/// </summary>
public class PrefabManager<ScriptType> where ScriptType : ObjectTopLevelScript
{
	private GameObject prefab;
	private int numberOfObjects;
	private int numberOfAdditionalObjects;
	private string name;

	private GameObject holder;
	private List<ScriptType> objects = new List<ScriptType>();
	private float pixelsPerWorldUnit;

	public PrefabManager(GameObject prefab, int numberOfObjects, int numberOfAdditionalObjects, string name)
	{
		this.prefab = prefab;
		this.numberOfObjects = numberOfObjects;
		this.numberOfAdditionalObjects = numberOfAdditionalObjects;
		this.name = name;
	}

	/// <summary>
	/// The pixels per world unit the objects were last initialized for.
	/// </summary>
	public float PixelsPerWorldUnit
	{
		get { return pixelsPerWorldUnit; }
	}

	/// <summary>
	/// Creates the objects the first time; every time, records the pixels per world unit and
	/// deactivates all objects.
	/// </summary>
	public void initializeObjects()
	{
		if (holder == null)
		{
			holder = new GameObject(name);
			addObjects(numberOfObjects);
		}
		pixelsPerWorldUnit = GlobalData.getPixelPerWorldUnit();
		deactivateAllObjects();
	}

	public void deactivateAllObjects()
	{
		foreach (ScriptType script in objects)
		{
			script.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Activates and returns a free object; when none is free, the pool grows first and tells the
	/// GlobalPrefabManager.
	/// </summary>
	public ScriptType getObject()
	{
		ScriptType freeObject = objects.Find(script => !script.gameObject.activeSelf);
		if (freeObject == null)
		{
			addObjects(numberOfAdditionalObjects);
			GlobalPrefabManager.prefabManagerHasProducedMoreObjects(this);
			freeObject = objects[objects.Count - numberOfAdditionalObjects];
		}
		freeObject.gameObject.SetActive(true);
		return freeObject;
	}

	private void addObjects(int count)
	{
		for (int i = 0; i < count; i++)
		{
			GameObject newObject = (GameObject)Object.Instantiate(prefab);
			newObject.SetActive(false);
			newObject.transform.parent = holder.transform;
			objects.Add(newObject.GetComponent<ScriptType>());
		}
	}
}
