// Stand-in for DynamicText (a text renderer): keeps the colour the scripts set. It draws nothing.
using UnityEngine;

public class DynamicText : MonoBehaviour
{
	public Color color = Color.white;
}
