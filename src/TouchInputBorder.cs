using UnityEngine;

/// <summary>
/// Put this script onto the touch input border prefab.
/// </summary>
public class TouchInputBorder : MonoBehaviour
{
}
