/*
 * Event argument holders that pair an event ID with up to two untyped parameters; receivers must
 * cast the parameters to the types the event expects.
 */
namespace MovieEditor.DataLayer
{
    public partial class PlotEventArg
    {
        public ViewEventId EventId;
        public object Param1;
        public object Param2;

    }

    public class ObserverEventArg
    {
        public ObserverEventID EventID;
        public object Param1;
        public object Param2;

        /// <summary>
        /// The one-parameter form sets Param2 to null, so receivers should check it before use.
        /// </summary>
        public ObserverEventArg(ObserverEventID id, object Param1)
        {
            EventID = id;
            this.Param1 = Param1;
            this.Param2 = null;
        }
        public ObserverEventArg(ObserverEventID id, object Param1, object Param2)
        {
            EventID = id;
            this.Param1 = Param1;
            this.Param2 = Param2;
        }
    }
}
