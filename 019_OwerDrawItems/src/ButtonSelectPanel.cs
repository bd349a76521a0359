/*
 * Hosts OwnerDrawButtons, each positioned from a rectangle in a normalized space where x runs from
 * -m_fAspectRadio to +m_fAspectRadio, y runs from -1 at the bottom to +1 at the top, and one unit
 * spans half the panel height. Rectangles come in as centre points and are stored shifted to their
 * top-left corner. ResizeButtons converts them to pixels whenever the panel resizes. Each added
 * button gets an increasing id and reports clicks to ButtonSelected, which keeps one tracked
 * selection and passes that button's BindData to OnButtonSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OwerDrawItems
{
    public class ButtonSelectPanel : AutoSizePanel
    {
        
        

        public ButtonSelectPanel()
        {
            // Subscribing a do-nothing handler keeps OnButtonSelected from starting out null.
            OnButtonSelected += empty;
        }

        public void AddButton(ButtonElement e)
        {
            if (e == null)
            {
                return;
            }
            
            // X moves left and Y moves up by half the size, because y grows upward in this space.
            e.rect.X -= e.rect.Width / 2.0f;
            e.rect.Y += e.rect.Height / 2.0f;

            // The size scales by Height/2 per unit. With a 600-pixel panel height, a width of 0.2
            // becomes (int)(0.2/2*600+0.5) = 60 pixels.
            e.button.Width = (int)(e.rect.Width / 2.0f * Height + 0.5f);
            e.button.Height = (int)(e.rect.Height / 2.0f * Height + 0.5f);
            // Example with ratio 0.6, Width 360 and Height 600: a corner at X -0.1 maps to
            // (0.5/1.2)*360 = 150, and a corner at Y 0.1 maps to (0.9/2)*600 = 270.
            e.button.Location = new Point((int)((e.rect.X + m_fAspectRadio) / (m_fAspectRadio * 2.0f) * Width), (int)((1.0f-e.rect.Y)/2.0f * Height));

            // Ids start at 1 and keep rising, so a deleted button's id is not handed out again.
            m_currentID++;
            e.button.m_bindData.id = m_currentID;
            e.button.OnSelected += ButtonSelected;
            m_listButtonElement.Add(e);
            Controls.Add(e.button);

        }

        public void AddButton(RectangleF rect)
        {
            rect.X -= rect.Width / 2.0f;
            rect.Y += rect.Height / 2.0f;

            ButtonElement e = new ButtonElement();
            e.button = new OwnerDrawButton();
            e.rect = rect;
            e.button.Width = (int)(rect.Width / 2.0f * Height + 0.5f);
            e.button.Height = (int)(rect.Height / 2.0f * Height + 0.5f);
            e.button.Location = new Point((int)((rect.X + m_fAspectRadio) / (m_fAspectRadio*2.0f) * Width), (int)((1.0f - rect.Y) / 2.0f * Height));

            m_currentID++;

            e.button.m_bindData.id = m_currentID;
            e.button.OnSelected += ButtonSelected;
            m_listButtonElement.Add(e);
            Controls.Add(e.button);
        }


        /// <summary>
        /// Only the first button whose bound name matches is removed, and an unknown name changes
        /// nothing.
        /// </summary>
        public void DeleteButton(string name)
        {
            for (int i = 0; i < m_listButtonElement.Count; i++)
            {
                ButtonElement e = m_listButtonElement[i];
                if (e.button.m_bindData.name == name)
                {
                    if (e.button != null)
                    {
                        this.Controls.Remove(e.button);
                    }
                    m_listButtonElement.Remove(e);
                    return;
                }
            }
        }

        public void SetLastButtonEdge(ButtonEdge edge)
        {
            if (m_listButtonElement.Count < 1)
            {
                return;
            }
            m_listButtonElement[m_listButtonElement.Count - 1].button.Edge = edge;
        }

        public void SetLastButtonStyle(ButtonStyle style)
        {
            if (m_listButtonElement.Count < 1)
            {
                return;
            }
            m_listButtonElement[m_listButtonElement.Count - 1].button.Style = style;
        }

        public void SetLastButtonSelect(bool bSelect)
        {
            if (m_listButtonElement.Count < 1)
            {
                return;
            }
            m_listButtonElement[m_listButtonElement.Count - 1].button.ifSelected = bSelect;
            // The previously tracked button keeps its ifSelected flag here, because only
            // ButtonSelected clears it.
            this.m_buttonSelected = m_listButtonElement[m_listButtonElement.Count - 1].button;
        }

        public OwnerDrawButton GetSelectedButton()
        {
            return m_buttonSelected;
        }

        /// <summary>
        /// Every button currently flagged as selected takes e's centre-based rect, bind data, style
        /// and edge, but keeps its own id. Pixel geometry is recomputed right after each copy.
        /// </summary>
        public void SetSelectedButton(ButtonElement e)
        {
            m_listButtonElement.ForEach(
                b =>
                {
                    if (b.button.ifSelected)
                    {
                        b.rect = e.rect;
                        b.rect.X -= e.rect.Width / 2.0f;
                        b.rect.Y += e.rect.Height / 2.0f;
                        int id = b.button.m_bindData.id;
                        b.button.m_bindData = e.button.m_bindData;
                        b.button.m_bindData.id = id;
                        b.button.Style = e.button.Style;
                        b.button.Edge = e.button.Edge;                        
                        ResizeButtons();
                    }
                }
                );
        }

        /// <summary>
        /// The flag is set by name, so several buttons sharing a name all become selected.
        /// m_buttonSelected is not updated here.
        /// </summary>
        public void ChangeSelect(string name)
        {
            m_listButtonElement.ForEach(
                b =>
                {
                    if (b.button.m_bindData.name.Equals(name))
                    {
                        b.button.ifSelected = true;
                    }
                    else
                    {
                        if (b.button.ifSelected)
                        {
                            b.button.ifSelected = false;
                        }
                    }
                }
            );
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            ResizeButtons();
        }

        public void ResizeButtons()
        {
            m_listButtonElement.ForEach(
                    b =>
                    {
                        if (b.button != null)
                        {
                            b.button.Width = (int)(b.rect.Width / 2.0f * Height + 0.5f);
                            b.button.Height = (int)(b.rect.Height / 2.0f * Height + 0.5f);
                            b.button.Location = new Point((int)((b.rect.X + m_fAspectRadio) / (m_fAspectRadio * 2.0f) * Width), (int)((1.0f - b.rect.Y) / 2.0f * Height));
                        }
                    }
            );
        }


        public void ReloadStyle(CfgManger cfg)
        {
            m_listButtonElement.ForEach(
                b =>
                {
                    if (b.button != null)
                    {
                        // A button with no matching style falls back to the default style; the
                        // return only skips to the next button.
                        ButtonStyle style = cfg.GetStyle(cfg.GetButtonCfg(b.button.m_bindData.name).style_name);
                        if (style == null)
                        {
                            b.button.Style = ButtonStyles.DefaultStyle;
                            return;
                        }
                        b.button.Style = style;
                    }
                }
            );
        }

       


        /// <summary>
        /// Clearing the previously tracked button keeps a single selection through clicks. The same
        /// button clicked again stays selected.
        /// </summary>
        private void ButtonSelected(OwnerDrawButton selectButton)
        {
            if (m_buttonSelected != null && m_buttonSelected != selectButton)
            {
                m_buttonSelected.ifSelected = false;
            }
            m_buttonSelected = selectButton;
            if (OnButtonSelected != null)
            {
                OnButtonSelected(selectButton.m_bindData);
            }
        }

        private void empty(BindData b)
        {

        }

        private int m_currentID = 0;
        private List<ButtonElement> m_listButtonElement = new List<ButtonElement>();
        private OwnerDrawButton m_buttonSelected = null;
        public delegate void Selected(BindData data);

        /// <summary>
        /// As a public field, it can be reassigned as well as added to.
        /// </summary>
        public Selected OnButtonSelected;
    }
}
