/*
 * Holds a bounding box as a minimum and maximum Vector3 corner, set once in the constructor and
 * exposed only through getters.
 */
using System.Numerics;

namespace MovieEditor.DataLayer
{
    public class KBoundBox
    {
        private Vector3 bboxMin;
        private Vector3 bboxMax;

        public Vector3 BBoxMin 
        { 
            get { return bboxMin;} 
        }
        public Vector3 BBoxMax
        {
            get { return bboxMax; }
        }

        public KBoundBox(Vector3 _bboxMin, Vector3 _bboxMax)
        {
            bboxMin = _bboxMin;
            bboxMax = _bboxMax;
        }
    }
}
