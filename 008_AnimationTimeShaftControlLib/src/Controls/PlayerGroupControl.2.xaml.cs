/*
 * Shows one player group element as a header row with a name text block and a vertical stack of
 * sequence group controls beneath it. The element is stored before the visual tree is built so
 * that Init can take the context menu from the element's graph manager. Callers then add, insert,
 * remove or clear child controls and find them by their element's ID. Uninit drops the element
 * reference.
 */
using System;
using System.Collections.Generic;
using AnimationTimeShaftControlLib.Elements;
using System.Windows;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Drawing.Drawing2D;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.AnimationInterface;


namespace AnimationTimeShaftControlLib.Controls
{
    public partial class PlayerGroupControl : UserControl
    {
        #region Attribute
        private PlayerGroupElement currentPlayerGroupElement;
        #endregion

        #region Public Method
        public PlayerGroupElement CurrentPlayerGroupElement
        {
            get { return currentPlayerGroupElement; }
        }
        #endregion

        /// <summary>
        /// The element must be non-null and carry a graph manager, because Init reads its context
        /// menu right after the XAML tree is created.
        /// </summary>
        public PlayerGroupControl(PlayerGroupElement playerGroupElement)
        {
            currentPlayerGroupElement = playerGroupElement;
            InitializeComponent();
            Init();
        }

        #region Private Method
        private void Init()
        {
            Helper.InitTextBlock(headerTextBlock);
            InitContextMenu();
            // A one-unit top and bottom margin separates stacked player groups, and the header
            // height matches the default sequence group row height.
            this.Margin = new Thickness(0.0f, 1.0f, 0.0f, 1.0f);
            headerStackPanel.Height = GraphSetting.SequenceGroupDefaultHeight;
        }

        private void InitContextMenu()
        {
            headerStackPanel.ContextMenu = currentPlayerGroupElement.CurrentGraphManager.PlayerGroupContextMenu;
        }
        #endregion

        #region Internal Method
        internal void Uninit()
        {
            currentPlayerGroupElement = null;
        }

        internal void UpdateHeader()
        {
            Helper.UpdateNameTextBlock(headerTextBlock, currentPlayerGroupElement);
        }

        internal void AddSequenceGroupControl(SequenceGroupControl sequenceGroupControl)
        {
            sequenceGroupStackPanel.Children.Add(sequenceGroupControl);
        }

        internal void RemoveSequenceGroupControl(SequenceGroupControl sequenceGroupControl)
        {
            sequenceGroupStackPanel.Children.Remove(sequenceGroupControl);
        }

        /// <summary>
        /// The index must lie between zero and the current child count.
        /// </summary>
        internal void InsertSequenceGroupControl(int index, SequenceGroupControl sequenceGroupControl)
        {
            sequenceGroupStackPanel.Children.Insert(index, sequenceGroupControl);
        }

        /// <summary>
        /// A linear scan returns the first child whose element ID matches, along with its position,
        /// and skips children that are not sequence group controls. For example, with children
        /// whose IDs are 4 and 7, looking for 7 gives index 1. If nothing matches, the result is
        /// null and controlIndex stays -1.
        /// </summary>
        internal SequenceGroupControl GetSequenceGroupControl(int id, out int controlIndex)
        {
            controlIndex = -1;
            for (int i = 0; i < sequenceGroupStackPanel.Children.Count; i++)
            {
                SequenceGroupControl control = sequenceGroupStackPanel.Children[i] as SequenceGroupControl;
                if (control != null && control.CurrentElement.ID == id)
                {
                    controlIndex = i;
                    return control;
                }
            }

            return null;
        }

        internal void ClearSequenceGroupControl()
        {
            sequenceGroupStackPanel.Children.Clear();
        }
        #endregion
    }
}
