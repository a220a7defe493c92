/// <summary>
/// Top script of a pooled ink droplet.
/// </summary>
public class InkDroppletScript : ObjectTopLevelScript
{
}
