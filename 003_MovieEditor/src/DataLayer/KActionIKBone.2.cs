/*
 * Defines an empty internal class with no members and no base type.
 */
namespace MovieEditor.DataLayer
{
    class KActionIKBone
    {
    }
}
