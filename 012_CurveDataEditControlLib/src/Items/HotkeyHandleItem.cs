/*
 * Binds one key plus an exact modifier combination to an action. CanInvoke compares against the
 * current Keyboard.Modifiers state, so extra held modifiers prevent a match, and Invoke does
 * nothing when the action is null.
 */
using System;
using System.Windows.Input;

namespace CurveDataEditControlLib.Items
{
    internal class HotkeyHandleItem
    {
        private readonly Key _key;
        private readonly ModifierKeys _modifierKeys;
        private readonly Action _action;
        public HotkeyHandleItem(Key key, ModifierKeys modifierKeys, Action action)
        {
            this._key = key;
            this._modifierKeys = modifierKeys;
            this._action = action;
        }

        public bool CanInvoke(Key key)
        {
            // Modifiers must match exactly: an item bound to Ctrl+Z does not match Ctrl+Shift+Z.
            return _key == key && Keyboard.Modifiers == _modifierKeys;
        }
        public void Invoke()
        {
            _action?.Invoke();
        }
    }
}
