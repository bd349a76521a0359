namespace MovieEditor.DataLayer
{
    /// <summary>
    /// IKBone has no properties or timelines of its own.
    /// </summary>
    partial class KActionIKBone
    {
        public KActionIKBone()
        {

        }
    }
}
