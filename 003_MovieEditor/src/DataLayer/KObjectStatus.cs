

/*
 * Status object whose Init only runs the base initialization and adds no properties of its own.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectStatus : KObject
    {
        public KObjectStatus()
        {
        }

        public override void Init()
        {
            base.Init();
        }
    }
}
