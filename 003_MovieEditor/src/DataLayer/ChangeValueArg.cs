/*
 * Three flags for the side effects of a value change; by default only syncing to the engine is on.
 */
using System.Windows.Interop;
using System.Windows.Threading;
using System.ComponentModel.Design;

namespace MovieEditor.DataLayer
{
    public class ChangeValueArg
    {
        public bool bSendMessageToView = false;
        public bool bUpdateFrameViewInstantly = false;
        public bool bSyncToEngine = true;
    }
}
