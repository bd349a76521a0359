/*
 * Plain data holder pairing a pack info object with one boolean flag.
 */
using MovieEditor.DataLayer;

namespace MovieEditor.History
{
    public class KPackDataHistory
    {
        public bool bSpaceTurn;
        public KObjecPackInfo PackInfo;
    }
}
