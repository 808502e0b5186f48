namespace ImpulseEditor
{
    /// <summary>
    /// One end of a line actor, a wall or a fence. The two ends are linked: the end with no owner
    /// draws the line and writes the level line, and the other end names it as its owner.
    /// </summary>
    public abstract class LineActor : Actor
    {
    }
}
