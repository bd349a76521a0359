/*
 * Carries the interpolation type and the reference frame (RTS_Movie) for a new track.
 */
using System;

namespace MovieEditor.DataLayer
{
    public class KNewTrackData
    {
        public EnumInterpolationType Type;
        // 操作的参考系
        public RTS_Movie _rts = default(RTS_Movie);
    }
}
