/*
 * Adds a MeshCollider to this object when none is assigned.
 */
using UnityEngine;

public class ForceMeshCollider : MonoBehaviour 
{
	public MeshCollider meshCollider;

	void Start () 
	{
	}

	void Update ()
	{
		if (meshCollider == null)
		{
			meshCollider = gameObject.AddComponent<MeshCollider>();
		}
	}
}
