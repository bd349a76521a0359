/*
 * Internal class with only an empty parameterless constructor and no other members.
 */
namespace MovieEditor.DataLayer
{
    class KActionIKBone
    {
        public KActionIKBone()
        {

        }
    }
}
