/*
 * Defines a track action subclass whose constructor only calls the parameterless base constructor.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    public class KActionTrackCLK : KActionTrack
    {
        public KActionTrackCLK()
            : base()
        {
        }
    }
}
