namespace MovieEditor
{
    /// <summary>
    /// How an action's track is updated (EPT_ActionTrackUpdateState); the engine owns the other values.
    /// </summary>
    public enum ActionTrackUpdateState
    {
        Default = 0,
    }
}
