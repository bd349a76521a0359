/*
 * Group action that adds nothing of its own; Init only runs the base setup.
 */
namespace MovieEditor.DataLayer
{
    public class KActionGroup : KAction
    {
        public override void Init()
        {
            base.Init();
        }
    }
}
