/*
 * Declares a button-click callback delegate with the standard sender and EventArgs signature.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.Environment
{
    public delegate void OnButtonClick(object sender, EventArgs e);
}
