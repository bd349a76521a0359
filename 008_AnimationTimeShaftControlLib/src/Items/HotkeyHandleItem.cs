/*
 * Binds one key and an exact set of modifier keys to an action. CanInvoke checks a pressed key
 * against the binding, and Invoke runs the action.
 */
using System;
using System.Windows.Input;

namespace AnimationTimeShaftControlLib.Items
{
    class HotkeyHandleItem
    {
        private Key _hotkey;
        private ModifierKeys _modifierKeys;
        private Action _action;

        public HotkeyHandleItem(Key hotkey, ModifierKeys modifierKeys, Action action)
        {
            _hotkey = hotkey;
            _modifierKeys = modifierKeys;
            _action = action;
        }

        public bool CanInvoke(Key key)
        {
            // Modifiers must match exactly, as read from the live keyboard state, so Ctrl+Shift
            // with the key does not match a binding made for Ctrl alone.
            return _hotkey == key && Keyboard.Modifiers == _modifierKeys;
        }

        public void Invoke()
        {
            // A null action makes Invoke do nothing instead of throwing.
            _action?.Invoke();
        }
    }
}
