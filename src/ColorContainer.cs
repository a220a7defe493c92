using UnityEngine;

/// <summary>
/// One colour of the game with its ID and the score it reached in the last game, which ranks it.
/// </summary>
public class ColorContainer
{
	private Color32 color;
	private int id;
	private int scoreDuringLastGame;

	public ColorContainer(Color color, int id)
	{
		this.color = color;
		this.id = id;
	}

	public Color32 Color
	{
		get { return color; }
	}

	public int ID
	{
		get { return id; }
	}

	public int ScoreDuringLastGame
	{
		get { return scoreDuringLastGame; }
		set { scoreDuringLastGame = value; }
	}
}
