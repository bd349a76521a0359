/*
 * Declares a parameterless void delegate type for hotkey callbacks.
 */
using System.Windows;

using CurveDataEditControlLib.Elements;

namespace CurveDataEditControlLib.Utils
{
    public delegate void HandleHotkeyInvoked();
}
