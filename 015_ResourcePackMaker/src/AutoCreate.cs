namespace ResourcePackMaker
{
    /// <summary>
    /// What an item makes of what it finds: hands it to its sub-items, adds each entry as a pack,
    /// or mirrors the folder tree as packs.
    /// </summary>
    public enum AutoCreate
    {
        AutoCreate_All,
        AutoCreate_NotCreateFolder,
        AutoCreate_CreateFolder,
    }
}
