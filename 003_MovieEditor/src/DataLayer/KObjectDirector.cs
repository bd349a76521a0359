

/*
 * Director object whose Init only runs the base initialization and adds no properties of its own.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectDirector : KObject
    {
        public KObjectDirector()
        {
        }

        public override void Init()
        {
            base.Init();
        }
    }
}
