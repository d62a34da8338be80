/// <summary>
/// Contract for a configuration node that finds a child by path and can optionally create it.
/// </summary>
public interface IConfigNode
{
    IConfigNode GetOrCreateNode(string path, bool create);
}
