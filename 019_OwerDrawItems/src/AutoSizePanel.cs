/*
 * A panel that fills its parent and, on every resize with a nonzero size, trims its width or its
 * height so that width divided by height equals m_fAspectRadio. It then centres itself inside the
 * parent's client area on whichever axis no longer fills it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwerDrawItems
{
    public class AutoSizePanel : Panel
    {
        public AutoSizePanel()
        {
            m_fAspectRadio = 0.6f;
            m_bKeepAspectRadio = true;
            BackColor = SystemColors.ControlDarkDark;
            Dock = DockStyle.Fill;
        }

        //keep panel aspect radio when resize
        public float m_fAspectRadio;

        //whether keep aspect radio
        public bool m_bKeepAspectRadio;

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // The zero checks keep the ratio below from dividing by zero while the panel is
            // collapsed.
            if (Dock == DockStyle.Fill && m_bKeepAspectRadio && Width != 0 && Height != 0)
            {
                
                float fRadio = (float)Width / (float)Height;
                // Example with the default ratio 0.6 and an 800x600 size: 800/600 is about 1.33,
                // which is above 0.6, so Width becomes (int)(600*0.6+0.5) = 360 and Height stays
                // 600.
                if (fRadio > m_fAspectRadio)
                {
                    Width = (int)(Height * m_fAspectRadio + 0.5f);
                }
                else
                {
                    Height = (int)(Width / m_fAspectRadio + 0.5f);
                }
                
                if (Parent != null)
                {
                    if (Parent.ClientRectangle.Width != Width)
                    {
                        // This splits the leftover parent width equally on both sides; for
                        // example, a parent 800 wide and a panel 360 wide put X at 220.
                        Location = new Point((Parent.ClientRectangle.Width - Width) / 2, Location.Y);
                    }
                    if (Parent.ClientRectangle.Height != Height)
                    {
                        Location = new Point(Location.X, (Parent.ClientRectangle.Height - Height) / 2);
                    }
                }
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
        
    }
}
