using System;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Settings for creating a new track: the interpolation type and the reference frame used for
    /// the operation.
    /// </summary>
    public partial class KNewTrackData
    {

        // 操作的参考系
        public RTS_Movie _rts = default(RTS_Movie);
    }
}
