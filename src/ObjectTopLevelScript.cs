using UnityEngine;

/// <summary>
/// Base of the scripts at the top of a pooled object.
/// </summary>
public abstract class ObjectTopLevelScript : MonoBehaviour
{
}
