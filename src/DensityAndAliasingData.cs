/// <summary>
/// Vertex density and anti-aliasing width for a spline of some on-screen size.
/// </summary>
public class DensityAndAliasingData
{
	private int vertexDensity;
	private float aliasingWidth;

	public DensityAndAliasingData(int vertexDensity, float aliasingWidth)
	{
		this.vertexDensity = vertexDensity;
		this.aliasingWidth = aliasingWidth;
	}

	public int VertexDensity
	{
		get { return vertexDensity; }
	}

	public float AliasingWidth
	{
		get { return aliasingWidth; }
	}
}
