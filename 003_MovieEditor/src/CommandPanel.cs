/*
 * Runs a small command console. Pressing Return trims the input and routes it by prefix to the
 * engine, the editor command executor, the movie core or the movie editor. It then echoes the
 * input into the read-only history box and clears the input line. Up to 100 distinct recent
 * commands are kept, most recent last, and Up and Down step through them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MovieEditor.Command;
using MovieEngine.Component;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public class CommandPanel : DevComponents.DotNetBar.Office2007Form
    {
        #region Fields

        private readonly string m_enginePrefix = "/engine";
        private readonly string m_editorPrefix = "/editor";
        private readonly string m_movieEditorPrefix = "/movieeditor";
        private readonly string m_moviecorePrefix = "/moviecore";

        private readonly int m_nMaxHistory = 100;

        /// <summary>
        /// Holds distinct commands, oldest first; a repeated command moves to the end instead of
        /// being added twice.
        /// </summary>
        private List<string> m_listCommand = new List<string>(); 
        /// <summary>
        /// After each dispatch this equals Count, one past the end, so the first Up shows the
        /// latest command.
        /// </summary>
        private int m_nCurCommand = 0;

        private IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_CmdHistory;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_CommandInput;
        private Timer timer1;

        #endregion // Fields

        public CommandPanel()
        {
            InitializeComponent();
        }

        private void textBoxX_CommandInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string str = textBoxX_CommandInput.Text;
                str = str.Trim();
                if (string.IsNullOrEmpty(str))
                {
                    return;
                }
                DispatchCommand(str);
                textBoxX_CmdHistory.Text += str + "\r\n";
                textBoxX_CommandInput.Clear();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up stops at 0 and Down stops at Count - 1. Example: with [a, b, c] and the
                // cursor at 3, Up gives 2 and shows c, and a later Down stays at 2.
                if (e.KeyCode == Keys.Up)
                {
                    m_nCurCommand--;
                    if (m_nCurCommand < 0)
                    {
                        m_nCurCommand = 0;
                    }
                }
                else
                {
                    m_nCurCommand++;
                    if (m_nCurCommand >= m_listCommand.Count)
                    {
                        m_nCurCommand = m_listCommand.Count - 1;
                    }
                }

                // With an empty list, Down leaves the cursor at -1; this check stops the lookup
                // from indexing out of range.
                if (m_nCurCommand >= 0
                    && m_nCurCommand < m_listCommand.Count
                    && m_listCommand.Count > 0
                )
                {
                    textBoxX_CommandInput.Text = m_listCommand[m_nCurCommand];
                }
            }
        }

        private void DispatchCommand(string strCommand)
        {
            // TopMost is cleared while the command runs and set again afterwards; an exception
            // from an executor would leave it cleared.
            this.TopMost = false;

            // Prefix matching is case-sensitive and does not require a separator; "/engine" alone
            // yields an empty engine command.
            if (strCommand.StartsWith(m_enginePrefix))
            {
                string strLower = strCommand.ToLower();
                // Skips the prefix plus one separator character, and Math.Min keeps Substring in
                // range for a bare prefix. Example: "/engine Stat" becomes "/engine stat"; start
                // is 8, length is 4, giving "stat".
                int nStartIndex = Math.Min(m_enginePrefix.Length + 1, strLower.Length);
                int nLength = strLower.Length - nStartIndex;
                string strEngineCommand = strLower.Substring(nStartIndex, nLength);
                EngineLayer.atlEngine.ExecCommand(strEngineCommand);
            }
            else if (strCommand.StartsWith(m_editorPrefix))
            {
                string strLower = strCommand.ToLower();
                int nStartIndex = Math.Min(m_editorPrefix.Length + 1, strLower.Length);
                int nLength = strLower.Length - nStartIndex;
                string strEditorCommand = strLower.Substring(nStartIndex, nLength);

                CommandExecutor.ExecCommand(strEditorCommand);
            }
            else if (strCommand.StartsWith(m_moviecorePrefix))
            {
                // Unlike the engine and editor branches, the movie core and movie editor commands
                // keep their original letter case.
                int nStartIndex = Math.Min(m_moviecorePrefix.Length + 1, strCommand.Length);
                int nLength = strCommand.Length - nStartIndex;
                string strEditorCommand = strCommand.Substring(nStartIndex, nLength);

                EngineLayer.atlEditor.ExecMovieCoreCommand(strEditorCommand);
            }
            else if (strCommand.StartsWith(m_movieEditorPrefix))
            {
                int nStartIndex = Math.Min(m_movieEditorPrefix.Length + 1, strCommand.Length);
                int nLength = strCommand.Length - nStartIndex;
                string strEditorCommand = strCommand.Substring(nStartIndex, nLength);

                EngineLayer.atlEditor.ExecMovieEditorCommand(strEditorCommand);
            }

            // Commands that match no prefix still run through here, so they are recorded in the
            // history too.
            if(m_listCommand.Contains(strCommand))
            {
                m_listCommand.Remove(strCommand);
            }

            m_listCommand.Add(strCommand);

            // Adding at most one item per call means removing one oldest entry keeps the list at
            // 100.
            if(m_listCommand.Count>m_nMaxHistory)
            {
                m_listCommand.RemoveAt(0);
            }

            m_nCurCommand = m_listCommand.Count;

            this.TopMost = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.textBoxX_CmdHistory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_CommandInput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // textBoxX_CmdHistory
            // 
            this.textBoxX_CmdHistory.AllowDrop = true;
            this.textBoxX_CmdHistory.BackColor = Color.FromArgb(224, 224, 224);
            this.textBoxX_CmdHistory.Border.Class = "TextBoxBorder";
            this.textBoxX_CmdHistory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_CmdHistory.CausesValidation = false;
            this.textBoxX_CmdHistory.Cursor = Cursors.IBeam;
            this.textBoxX_CmdHistory.Dock = DockStyle.Fill;
            this.textBoxX_CmdHistory.Location = new Point(0, 0);
            this.textBoxX_CmdHistory.Multiline = true;
            this.textBoxX_CmdHistory.Name = "textBoxX_CmdHistory";
            this.textBoxX_CmdHistory.ReadOnly = true;
            this.textBoxX_CmdHistory.ScrollBars = ScrollBars.Vertical;
            this.textBoxX_CmdHistory.Size = new Size(800, 450);
            this.textBoxX_CmdHistory.TabIndex = 1;
            this.textBoxX_CmdHistory.TabStop = false;
            // 
            // textBoxX_CommandInput
            // 
            this.textBoxX_CommandInput.Border.Class = "TextBoxBorder";
            this.textBoxX_CommandInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_CommandInput.Dock = DockStyle.Bottom;
            this.textBoxX_CommandInput.Location = new Point(0, 429);
            this.textBoxX_CommandInput.Name = "textBoxX_CommandInput";
            this.textBoxX_CommandInput.PreventEnterBeep = true;
            this.textBoxX_CommandInput.Size = new Size(800, 21);
            this.textBoxX_CommandInput.TabIndex = 0;
            this.textBoxX_CommandInput.KeyDown += new KeyEventHandler(this.textBoxX_CommandInput_KeyDown);
            // 
            // CommandPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.textBoxX_CommandInput);
            this.Controls.Add(this.textBoxX_CmdHistory);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "CommandPanel";
            this.Text = "CommandPanel";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
