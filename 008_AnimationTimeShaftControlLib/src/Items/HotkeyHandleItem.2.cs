/*
 * Binds one key and an exact modifier combination to a callback; a caller checks CanInvoke with
 * the pressed key, then calls Invoke.
 */
using System.Windows.Input;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Items {
    class HotkeyHandleItem {
        private Key hotkey;
        private ModifierKeys modifierKeys;
        private HandleHotkeyInvoked handleHotkeyInvoked;
        public HotkeyHandleItem(Key hotkey, ModifierKeys modifierKeys, HandleHotkeyInvoked handleHotkeyInvoked) {
            this.hotkey = hotkey;
            this.modifierKeys = modifierKeys;
            this.handleHotkeyInvoked = handleHotkeyInvoked;
        }

        public bool CanInvoke(Key key) {
            // Modifiers must match exactly: an item for Ctrl+S rejects Ctrl+Shift+S, because
            // Keyboard.Modifiers then includes Shift as well.
            if (hotkey == key && Keyboard.Modifiers == modifierKeys) {
                return true;
            }
            return false;
        }

        public void Invoke() {
            handleHotkeyInvoked();
        }
    }
}
