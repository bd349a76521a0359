namespace EditorControl
{
    /// <summary>
    /// Gizmo coordinate mode sent with CommandHelper.OnSetCoodMode; the numbers follow SceneForm's
    /// comboBoxCoord (World, Local), whose index goes to the scene's SetCoordMode.
    /// </summary>
    public enum CoodinateMode
    {
        World = 0,
        Local = 1,
    }
}
