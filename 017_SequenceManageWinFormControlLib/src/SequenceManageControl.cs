/*
 * Wraps a WPF sequence-management control so a Windows Forms form can host it: the constructor
 * builds the designer layout, then creates the inner control and places it in the docked
 * ElementHost. Every property, event and method afterwards forwards straight to that inner
 * control, which is the only state this wrapper holds. Bind links it to a time-shaft control by
 * passing on the WPF control that the WinForms time-shaft wrapper exposes.
 */
using System;
using System.Drawing;
using System.Windows.Input;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftWinFormControl;
using SequenceManageControlLib;

namespace SequenceManageWinFormControlLib {
	public partial class SequenceManageControl:System.Windows.Forms.UserControl {
		public SequenceManageControl() {
			InitializeComponent();

			// Init has to run after InitializeComponent, because elementHost is created there;
			// called earlier, setting its Child would throw a null reference.
			Init();
		}

		/// <summary>
		/// The hosted WPF control; set once by Init.
		/// </summary>
		public AnimationSequenceManageControl CurrentAnimationSequenceManageControl { get; private set; }

		/// <summary>
		/// Reads and writes go to the inner control, so no header value is kept on this wrapper.
		/// </summary>
		public string HeaderName {
			set => this.CurrentAnimationSequenceManageControl.HeaderName = value;
			get => this.CurrentAnimationSequenceManageControl.HeaderName;
		}

		/// <summary>
		/// Custom add and remove accessors attach handlers directly to the inner control's event,
		/// so this class never raises it itself; every event below follows the same pattern.
		/// </summary>
		public event EventHandler<PlayerGroupElementEventArgs> OnAddSequenceGroup {
			add => this.CurrentAnimationSequenceManageControl.OnAddSequenceGroup += value;
			remove => this.CurrentAnimationSequenceManageControl.OnAddSequenceGroup -= value;
		}

		public event EventHandler<PlayerGroupElementEventArgs> OnPlayerGroupCustomToolButtonClick {
			add => this.CurrentAnimationSequenceManageControl.OnPlayerGroupCustomToolButtonClick += value;
			remove => this.CurrentAnimationSequenceManageControl.OnPlayerGroupCustomToolButtonClick -= value;
		}

		public event EventHandler OnAddPlayerGroup {
			add => this.CurrentAnimationSequenceManageControl.OnAddPlayerGroup += value;
			remove => this.CurrentAnimationSequenceManageControl.OnAddPlayerGroup -= value;
		}
        
		public event EventHandler<SequenceGroupElementEventArgs> OnAddNode {
			add => this.CurrentAnimationSequenceManageControl.OnAddNode += value;
			remove => this.CurrentAnimationSequenceManageControl.OnAddNode -= value;
		}

		public event EventHandler<SequenceGroupElementEventArgs> OnSequenceGroupCustomToolButtonClick {
			add => this.CurrentAnimationSequenceManageControl.OnSequenceGroupCustomToolButtonClick += value;
			remove => this.CurrentAnimationSequenceManageControl.OnSequenceGroupCustomToolButtonClick -= value;
		}

		public event EventHandler<BaseElementEventArgs> OnAddKeyFrame {
			add => this.CurrentAnimationSequenceManageControl.OnAddKeyFrame += value;
			remove => this.CurrentAnimationSequenceManageControl.OnAddKeyFrame -= value;
		}

		public event EventHandler<KeyEventArgs> OnEditorKeyDown {
			add => this.CurrentAnimationSequenceManageControl.OnEditorKeyDown += value;
			remove => this.CurrentAnimationSequenceManageControl.OnEditorKeyDown -= value;
		}
		
		public event EventHandler<KeyEventArgs> OnEditorKeyUp {
			add => this.CurrentAnimationSequenceManageControl.OnEditorKeyUp += value;
			remove => this.CurrentAnimationSequenceManageControl.OnEditorKeyUp -= value;
		}

		private void Init() {
			CurrentAnimationSequenceManageControl = new AnimationSequenceManageControl();
			// The inner control is a WPF element, so it reaches the form only through
			// ElementHost.Child; the host is docked to fill, so it resizes with this control.
			this.elementHost.Child = CurrentAnimationSequenceManageControl;
		}

		/// <summary>
		/// Only the inner WPF control of the given wrapper is passed on; a null argument throws
		/// here before anything is assigned.
		/// </summary>
		public void Bind(AnimationTimeShaftControl animationTimeShaftControl) {
			this.CurrentAnimationSequenceManageControl.CurrentAnimationTimeShaftControl = animationTimeShaftControl.CurrentAnimationTimeShaftControl;
		}

		/// <summary>
		/// Registration is forwarded unchanged; the same buttonName is what the remove and
		/// toggle-state methods below take to refer to this button.
		/// </summary>
		public void AddPlayerGroupCustomToolButton(string buttonName, string tooltip, Bitmap toggleOnImage, Bitmap toggleOffImage) {
			this.CurrentAnimationSequenceManageControl.AddPlayerGroupCustomToolButton(buttonName, tooltip, toggleOnImage, toggleOffImage);
		}

		public void RemovePlayerGroupCustomToolButton(string buttonName) {
			this.CurrentAnimationSequenceManageControl.RemovePlayerGroupCustomToolButton(buttonName);
		}

		/// <summary>
		/// Toggle state is set for one player group, picked by playerGroupID, and one button name;
		/// the sequence-group methods below follow the same pattern with sequenceGroupID.
		/// </summary>
		public void UpdatePlayerGroupCustomToolButtonToggleState(int playerGroupID, string buttonName, bool isOn) {
			this.CurrentAnimationSequenceManageControl.UpdatePlayerGroupCustomToolButtonToggleState(playerGroupID, buttonName, isOn);
		}

		public void AddSequenceGroupCustomToolButton(string buttonName, string tooltip, Bitmap toggleOnImage, Bitmap toggleOffImage) {
			this.CurrentAnimationSequenceManageControl.AddSequenceGroupCustomToolButton(buttonName, tooltip, toggleOnImage, toggleOffImage);
		}

		public void RemoveSequenceGroupCustomToolButton(string buttonName) {
			this.CurrentAnimationSequenceManageControl.RemoveSequenceGroupCustomToolButton(buttonName);
		}

		public void UpdateSequenceGroupCustomToolButtonToggleState(int sequenceGroupID, string buttonName, bool isOn) {
			this.CurrentAnimationSequenceManageControl.UpdateSequenceGroupCustomToolButtonToggleState(sequenceGroupID, buttonName, isOn);
		}
	}
}
