/// <summary>
/// Top script of a pooled blast.
/// </summary>
public class BlastScript : ObjectTopLevelScript
{
}
