/*
 * Opens the modal text-input window with the given text and title, and returns the entered text,
 * or an empty string when the dialog is not confirmed.
 */
using System;

using SequenceManageControlLib.Windows;

namespace SequenceManageControlLib.Managers
{
    static class WindowManager
    {
        public static String ShowInputTextWindow(String inputText, String titleText)
        {
            var window = new InputTextWindow(inputText, titleText);

            if (window.ShowDialog() != true)
            {
                return "";
            }

            return window.InputText;
        }
    }
}
