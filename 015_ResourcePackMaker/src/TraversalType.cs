namespace ResourcePackMaker
{
    /// <summary>
    /// How an item searches its folder: not at all, this folder only, or this folder and all below it.
    /// </summary>
    public enum TraversalType
    {
        Traversal_None,
        Traversal_NonRecursion,
        Traversal_Recursion,
    }
}
