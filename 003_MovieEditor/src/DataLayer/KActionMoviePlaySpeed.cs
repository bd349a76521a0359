/*
 * Stores one play-speed float that starts at 1.0. Because IsCanFrameKey returns false, the action
 * is marked as not frame-keyable.
 */
namespace MovieEditor.DataLayer
{
    class KActionMoviePlaySpeed:KAction
    {
        public KActionMoviePlaySpeed()
        {

        }

        public override void Init()
        {
            base.Init();


            float fSpeed = 1.0f;


            AddKValue(EnumPropertyType.EPT_Action_MoviePlaySpeed_Value, fSpeed);




   

        }

        public override bool IsCanFrameKey()
        {
            return false;
        }

    }
}
