/*
 * Builds view event arguments from an event id and one or two payload objects; the one-payload
 * form sets Param2 to null.
 */
namespace MovieEditor.DataLayer
{
    public partial class PlotEventArg
    {
        public PlotEventArg(ViewEventId id,object Param1)
        {
            this.EventId = id;
            this.Param1 = Param1;
            this.Param2 = null;
        }

        public PlotEventArg(ViewEventId id, object Param1,object Param2)
        {
            this.EventId = id;
            this.Param1 = Param1;
            this.Param2 = Param2;
        }

    }
}
