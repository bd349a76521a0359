using System;

namespace MovieEditor
{
    /// <summary>
    /// Carries a keyboard-hook action onto a worker thread: MainForm adds its handler and starts
    /// a Thread on doUpdate, passing the Shift state when the handler takes one.
    /// </summary>
    public class HookUIupdate
    {
        public delegate void HookUpdateDelegate();
        public delegate void HookUpdateDelegateBool(bool bValue);

        public event HookUpdateDelegate hookUpdateDelegate;
        public event HookUpdateDelegateBool hookUpdateDelegateBool;

        public void doUpdate(object param)
        {
            if (hookUpdateDelegate != null)
                hookUpdateDelegate();
            if (hookUpdateDelegateBool != null)
                hookUpdateDelegateBool(param is bool && (bool)param);
        }
    }
}
