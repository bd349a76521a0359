/*
 * A tool window that pushes physics settings for a destruction simulation to the engine as text
 * commands, then starts simulate, reset and bake runs for one selected element. Each setting has
 * an Update method that sends the command and writes the value back into its slider and text box.
 * The slider and Enter-key handlers feed those same Update methods, and the m_bUpdate flag stops
 * the write-back from firing the handlers again. The element id arrives through UpdateView when
 * the selection changes, and every run command is skipped while the id holds its uint.MaxValue
 * "nothing selected" value.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor.ToolForm
{
    public partial class DestructionBake : Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Target element for all destr.simulate/bake/reset commands; uint.MaxValue means no
        /// element is selected, and the three run buttons return without doing anything in that
        /// state.
        /// </summary>
        private uint m_uElementID = uint.MaxValue;
        /// <summary>
        /// Re-entrancy guard, true only while an Update method is writing to its controls, so the
        /// ValueChanged or KeyPress handlers fired by that write return at once instead of sending
        /// the same command again.
        /// </summary>
        private bool m_bUpdate = false;

        #region ctor
        public DestructionBake(uint uElementID)
        {
            m_uElementID = uElementID;
            InitializeComponent();

            // The Update calls must follow InitializeComponent because they write to the sliders
            // and text boxes; each also sends its command, so opening the form pushes these
            // defaults to the engine.
            UpdateStaticFriction(1f);
            UpdateDynamicFriction(1f);
            UpdateRestitution(0.5f);
            // Only the X angle gets a start value here; the Y and Z sliders keep their designer
            // value of 0 and no command is sent for them until the user changes them.
            UpdateInitAngleX(30f);
            UpdateLineraDamping(0.3f);
            UpdateAngularDamping(0.3f);
            UpdateSleepThreshold(0.1f);
            textBox_bakePath.Text = MovieEditor.EditorLayer.SourcesDir;
            textBox_bakeFrame.Text = "100";
        }
        #endregion

        #region event response
        private void button_simulate_Click(object sender, EventArgs e)
        {
            if (m_uElementID == UInt32.MaxValue)
            {
                return;
            }        
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.simulate {0}", m_uElementID));
        }

        private void button_bake_Click(object sender, EventArgs e)
        {
            if (m_uElementID == UInt32.MaxValue)
            {
                return;
            }
            string bakeDir = textBox_bakePath.Text;
            if (string.IsNullOrEmpty(bakeDir) || !System.IO.Directory.Exists(bakeDir))
            {
                MessageBox.Show("选择一个合法的输出路径进行烘培!");
                return;
            }
            // The 100 is never used, because TryParse overwrites the out value on failure and the
            // method returns.
            int bakeFrame = 100;
            if (!int.TryParse(textBox_bakeFrame.Text, out bakeFrame))
            {
                MessageBox.Show("烘焙帧数需要输入一个合法的数值");
                return;
            }
            int fadeOutFrame = 0;
            // When the fade-out box is unchecked the && skips parsing, so fadeOutFrame stays 0 and
            // whatever is in the frame text box is ignored.
            if (checkBoxX_AddFadeOutMovie.Checked && !int.TryParse(textBoxX_FadeOutFrame.Text, out fadeOutFrame))
            {
                MessageBox.Show("渐隐动画帧数需要输入一个合法的数值");
                return;
            }

            int bOutputBakedScene = checkBoxX_SaveBakedSceneNode.Checked ? 1 : 0;
            int bOutputFadeOutMovie = checkBoxX_AddFadeOutMovie.Checked ? 1 : 0;

            // Arguments are positional: id, frame count, output file, two 0/1 flags, fade frames;
            // for example element 5, 100 frames, scene output on and fade off gives "destr.bake 5
            // 100 <dir>/bake.kmsc 1 0 0".
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.bake {0} {1} {2} {3} {4} {5}", m_uElementID, bakeFrame, bakeDir + "/bake.kmsc", bOutputBakedScene, bOutputFadeOutMovie, fadeOutFrame));
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            if (m_uElementID == UInt32.MaxValue)
            {
                return;
            }        
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.reset {0}", m_uElementID));
        }

        private void OnElementsSelected(DataLayer.PlotEventArg e)
        {
            if (e.Param1 is MovieEditor.DataLayer.ElementsSelectedParam)
            {
                // Follows the selection: the first selected element becomes the target, and an
                // empty list resets the target to the "none" value. An argument of any other type
                // leaves the current target unchanged.
                MovieEditor.DataLayer.ElementsSelectedParam pElementParam = (e.Param1) as MovieEditor.DataLayer.ElementsSelectedParam;
                if (pElementParam.listSelectElements.Count < 1)
                {
                    m_uElementID = UInt32.MaxValue;
                    return;
                }
                m_uElementID = pElementParam.listSelectElements[0];
            }
        }
        #endregion

        #region IView
        public void UpdateView(System.Object pSender, DataLayer.PlotEventArg e)
        {
            // Events this form raised itself are ignored, so it does not react to its own
            // notifications.
            if (pSender == this) return;

            try
            {
                if (e.EventId == DataLayer.ViewEventId.ElementsSelected)
                {
                    OnElementsSelected(e);
                }
            }
            catch (Exception ex)
            {
                // Any failure while handling a view event is shown to the user in a message box
                // and does not propagate to the sender.
                MessageBox.Show("SelectionToolForm::UpdateView : " + ex.Message);
            }
        }
        #endregion

        private void buttonX_bakePath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result replaces the path; a cancelled dialog keeps the current text.
                textBox_bakePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        #region Variable Update
        //Friction
        private void UpdateStaticFriction(float fValue)
        {
            m_bUpdate = true;
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.staticfriction {0}", fValue));
            // The slider holds hundredths as an int: 0.5 becomes 50 and 1.0 becomes 100. The text
            // box shows two decimals, so 0.5 appears as "0.50".
            slider_staticFriction.Value = (int)(fValue * 100);
            textBoxX_staticFriction.Text = fValue.ToString("F2");
            m_bUpdate = false;
        }      
        private void UpdateDynamicFriction(float fValue)
        {
            m_bUpdate = true;
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.dynamicfriction {0}", fValue));
            slider_dynamicFriction.Value = (int)(fValue * 100);
            textBoxX_dynamicFriction.Text = fValue.ToString("F2");
            m_bUpdate = false;
        }
        //Restitution (0~1)
        private void UpdateRestitution(float fValue)
        {
            m_bUpdate = true;
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.restitution {0}", fValue));
            slider_Restitution.Value = (int)(fValue * 100);
            textBoxX_Restitution.Text = fValue.ToString("F2");
            m_bUpdate = false;
        }
        //Init Angle
        private void UpdateInitAngleX(float fAngleValue)
        {
            m_bUpdate = true;
            // The engine gets the angle after it passes through Helper.ToRadian, while the slider
            // and text box keep degrees.
            float fKyoValue = MovieEditor.Helper.ToRadian(fAngleValue);
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.initRotX {0}", fKyoValue));
            // The slider takes the truncated degree value and is held at its minimum of -179, so
            // typing -180 sends -180 to the engine but moves the slider to -179; 30.7 moves it to
            // 30.
            slider_AngleX.Value = Math.Max(slider_AngleX.Minimum, (int)fAngleValue);
            textBoxX_AngleX.Text = fAngleValue.ToString("F2");
            m_bUpdate = false;
        }
        private void UpdateInitAngleY(float fAngleValue)
        {
            m_bUpdate = true;
            float fKyoValue = MovieEditor.Helper.ToRadian(fAngleValue);
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.initRotY {0}", fKyoValue));
            slider_AngleY.Value = Math.Max(slider_AngleY.Minimum, (int)fAngleValue);
            textBoxX_AngleY.Text = fAngleValue.ToString("F2");
            m_bUpdate = false;
        }
        private void UpdateInitAngleZ(float fAngleValue)
        {
            m_bUpdate = true;
            float fKyoValue = MovieEditor.Helper.ToRadian(fAngleValue);
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.initRotZ {0}", fKyoValue));
            slider_AngleZ.Value = Math.Max(slider_AngleZ.Minimum, (int)fAngleValue);
            textBoxX_AngleZ.Text = fAngleValue.ToString("F2");
            m_bUpdate = false;
        }

        //Damping (0~1)
        private void UpdateLineraDamping(float fValue)
        {
            m_bUpdate = true;
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.lineardamping {0}", fValue));
            slider_lineraDamping.Value = (int)(fValue * 100);
            textBoxX_linearDamping.Text = fValue.ToString("F2");
            m_bUpdate = false;
        }      
        private void UpdateAngularDamping(float fValue)
        {
            m_bUpdate = true;
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.angulardamping {0}", fValue));
            slider_angularDamping.Value = (int)(fValue * 100);
            textBoxX_angularDamping.Text = fValue.ToString("F2");
            m_bUpdate = false;
        }

        //Sleep Threshold
        private void UpdateSleepThreshold(float fValue)
        {
            m_bUpdate = true;
            MovieEditor.EngineLayer.atlEditor.ExecMovieCoreCommand(string.Format("destr.set.sleepthreshold {0}", fValue));
            // The sleep threshold has only a text box and no slider, so nothing else needs
            // syncing.
            textBoxX_SleepThreshold.Text = fValue.ToString("F2");
            m_bUpdate = false;
        }
        #endregion

        #region Callbacks
        //Friction
        private void slider_staticFriction_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            // Converts the slider's hundredths back to a fraction, e.g. 75 becomes 0.75, and sends
            // it through the same Update path used by the text box.
            UpdateStaticFriction(slider_staticFriction.Value / 100.0f);
        }
        private void slider_dynamicFriction_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            UpdateDynamicFriction(slider_dynamicFriction.Value / 100.0f);
        }
        //Restitution
        private void slider_Restitution_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            UpdateRestitution(slider_Restitution.Value / 100.0f);
        }

        private void textBox_bakePath_TextChanged(object sender, EventArgs e)
        {

        }

        private void buttonX_OpenDir_Click(object sender, EventArgs e)
        {
            // The path is wrapped in quotes so a folder name containing spaces reaches explorer as
            // one argument.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", "\"" + textBox_bakePath.Text + "\""));
        }
        private void slider_AngleX_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            // Angle sliders already hold whole degrees, so the value is passed on without scaling.
            UpdateInitAngleX(slider_AngleX.Value);
        }

        private void slider_AngleY_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            UpdateInitAngleY(slider_AngleY.Value);
        }

        private void slider_AngleZ_ValueChanged(object sender, EventArgs e)
        { 
            if (m_bUpdate) return;
            UpdateInitAngleZ(slider_AngleZ.Value);
        }

        private void textBoxX_staticFriction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key commits typed text; every other keystroke passes through to the
            // text box unchanged.
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_staticFriction.Text, out fValue))
            {
                // Text that does not parse, or a value outside 0..1 or NaN, is dropped silently:
                // nothing is sent and the box keeps what the user typed.
                if (float.IsNaN(fValue) || fValue < 0.0f || fValue > 1.0f) return;
                UpdateStaticFriction(fValue);
            }
        }

        private void textBoxX_dynamicFriction_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_dynamicFriction.Text, out fValue))
            {
                if (float.IsNaN(fValue) || fValue < 0.0f || fValue > 1.0f) return;
                UpdateDynamicFriction(fValue);
            }
        }

        private void textBoxX_Restitution_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_Restitution.Text, out fValue))
            {
                if (float.IsNaN(fValue) || fValue < 0.0f || fValue > 1.0f) return;
                UpdateRestitution(fValue);
            }
        }

        private void textBoxX_AngleX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_AngleX.Text, out fValue))
            {
                // Angles are accepted from -180 to 180 degrees inclusive, which is one degree
                // wider on the low end than the slider's range.
                if (float.IsNaN(fValue) || fValue < -180.0f || fValue > 180.0f) return;
                UpdateInitAngleX(fValue);
            }
        }

        private void textBoxX_AngleY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_AngleY.Text, out fValue))
            {
                if (float.IsNaN(fValue) || fValue < -180.0f || fValue > 180.0f) return;
                UpdateInitAngleY(fValue);
            }
        }

        private void textBoxX_AngleZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_AngleZ.Text, out fValue))
            {
                if (float.IsNaN(fValue) || fValue < -180.0f || fValue > 180.0f) return;
                UpdateInitAngleZ(fValue);
            }
        }

        #region 阻尼
        //Linear Damping
        private void slider_lineraDamping_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            UpdateLineraDamping(slider_lineraDamping.Value / 100.0f);
        }
        private void textBoxX_linearDamping_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_linearDamping.Text, out fValue))
            {
                // Linear damping uses the same 0..1 range as the slider scale, so any accepted
                // value maps to a slider position from 0 to 100.
                if (float.IsNaN(fValue) || fValue < 0f || fValue > 1.0f) return;
                UpdateLineraDamping((fValue));
            }
        }
        //Angle Damping
        private void slider_angluarDamping_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdate) return;
            UpdateAngularDamping(slider_angularDamping.Value / 100.0f);
        }
        private void textBoxX_angularDamping_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_angularDamping.Text, out fValue))
            {
                if (float.IsNaN(fValue) || fValue < 0f || fValue > 1.0f) return;
                UpdateAngularDamping((fValue));
            }
        }
        #endregion

        #region 睡眠阈值
        private void textBoxX_SleepThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Return)) return;
            if (m_bUpdate) return;
            float fValue = 0;
            if (float.TryParse(textBoxX_SleepThreshold.Text, out fValue))
            {
                // The threshold must be strictly positive and has no upper bound, because it has
                // no slider range to fit.
                if (float.IsNaN(fValue) || fValue <= 0f) return;
                UpdateSleepThreshold((fValue));
            }
        }
        #endregion
        #endregion
    }
}
