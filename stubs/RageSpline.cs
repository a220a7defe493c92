// Stand-in for RageSpline (a spline renderer): keeps the colours, density and anti-aliasing that the scripts set,
// and writes the mesh colours they read. It draws nothing.
using UnityEngine;

public class RageSpline : MonoBehaviour
{
	public int VertexDensity;
	public float antiAliasingWidth;
	private Color outlineColor1 = Color.white;
	private Color fillColor1 = Color.white;

	/// <summary>
	/// The object's MeshFilter, added when missing.
	/// </summary>
	public MeshFilter Mfilter
	{
		get
		{
			MeshFilter filter = GetComponent<MeshFilter>();
			return filter != null ? filter : gameObject.AddComponent<MeshFilter>();
		}
	}

	public void SetOutlineColor1(Color color)
	{
		outlineColor1 = color;
	}

	public void SetFillColor1(Color color)
	{
		fillColor1 = color;
	}

	public void RefreshMesh()
	{
		RefreshMesh(true, true, true);
	}

	/// <summary>
	/// Writes one vertex in the fill colour, then VertexDensity in the outline colour.
	/// </summary>
	public void RefreshMesh(bool refreshFillTriangulation, bool refreshEdgeCollider, bool refreshPhysics)
	{
		Color32[] colors = new Color32[VertexDensity + 1];
		colors[0] = fillColor1;
		for (int i = 1; i < colors.Length; i++)
		{
			colors[i] = outlineColor1;
		}
		Mfilter.mesh.colors32 = colors;
	}
}
