/*
 * Pairs an old frame number with the new one it moves to.
 */
namespace MovieEditor
{
    public struct MoveFrame
    {
        public int nOldFrame;
        public int nNewFrame;
        public MoveFrame(int nOld, int nNew) { nOldFrame = nOld; nNewFrame = nNew; }
    }
}
