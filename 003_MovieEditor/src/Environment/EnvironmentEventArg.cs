/*
 * Bundles an environment event id with up to two untyped payloads for the views that
 * KEnvironmentManager notifies; receivers cast Param1 and Param2 according to EventId.
 */
using System;
using MovieEditor.DataLayer;
using System.Windows.Forms;
using EditorControl;
using MovieEditor.Property;

namespace MovieEditor.Environment
{
    public class EnvironmentEventArg
    {
        public EnvironmentEventEventId EventId;
        public object Param1;
        public object Param2;

        /// <summary>
        /// The one-payload form leaves Param2 null, so handlers of such events should not expect
        /// data there.
        /// </summary>
        public EnvironmentEventArg( EnvironmentEventEventId id, object Param1 )
        {
            EventId = id;
            this.Param1 = Param1;
            this.Param2 = null;
        }

        public EnvironmentEventArg( EnvironmentEventEventId id, object Param1, object Param2 )
        {
            EventId = id;
            this.Param1 = Param1;
            this.Param2 = Param2;
        }
    }
}
