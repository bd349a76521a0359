// Stand-in for the DevComponents control suite, written from this project's calls: toast messages and super tooltips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A short message shown over a control for a while (or, with timeout -1, until it is closed).</summary>
    public static partial class ToastNotification
    {
        private static readonly Dictionary<IntPtr, Label> open = new Dictionary<IntPtr, Label>();
        private static int lastId;

        public static int DefaultTimeoutInterval { get; set; } = 2000;

        public static IntPtr Show(Control parent, string message) { return Show(parent, message, DefaultTimeoutInterval, eToastPosition.MiddleCenter); }
        public static IntPtr Show(Control parent, string message, eToastPosition position) { return Show(parent, message, DefaultTimeoutInterval, position); }
        public static IntPtr Show(Control parent, string message, int timeoutInterval) { return Show(parent, message, timeoutInterval, eToastPosition.MiddleCenter); }

        public static IntPtr Show(Control parent, string message, int timeoutInterval, eToastPosition position)
        {
            if (parent == null) return IntPtr.Zero;
            var toast = new Label { AutoSize = true, Text = message, BackColor = Color.FromArgb(48, 48, 48), ForeColor = Color.White, Padding = new Padding(10, 6, 10, 6), BorderStyle = BorderStyle.FixedSingle };
            parent.Controls.Add(toast);
            Place(parent, toast, position);
            toast.BringToFront();
            var id = new IntPtr(++lastId);
            open[id] = toast;
            toast.Tag = position;
            if (timeoutInterval > 0)
            {
                var timer = new Timer { Interval = timeoutInterval };
                timer.Tick += (s, e) => { timer.Dispose(); Close(parent, id); };
                timer.Start();
            }
            return id;
        }

        public static void UpdateToast(Control parent, IntPtr toastId, string message)
        {
            Label toast;
            if (!open.TryGetValue(toastId, out toast)) return;
            toast.Text = message;
            Place(parent, toast, (eToastPosition)toast.Tag);
        }

        public static void Close(Control parent, IntPtr toastId)
        {
            Label toast;
            if (!open.TryGetValue(toastId, out toast)) return;
            open.Remove(toastId);
            toast.Parent?.Controls.Remove(toast);
            toast.Dispose();
        }

        private static void Place(Control parent, Control toast, eToastPosition position)
        {
            Size area = parent.ClientSize, size = toast.PreferredSize;
            int col = (int)position % 3, row = (int)position / 3;
            int x = col == 0 ? 8 : col == 1 ? (area.Width - size.Width) / 2 : area.Width - size.Width - 8;
            int y = row == 0 ? 8 : row == 1 ? (area.Height - size.Height) / 2 : area.Height - size.Height - 8;
            toast.Location = new Point(Math.Max(0, x), Math.Max(0, y));
        }
    }

    /// <summary>Text of a super tooltip: header, body, footer, images and colour.</summary>
    public partial class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText; BodyImage = bodyImage; FooterImage = footerImage; Color = color;
        }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
    }

    public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);

    public partial class SuperTooltipEventArgs : EventArgs
    {
        public SuperTooltipEventArgs(object source, SuperTooltipInfo info, Point location) { Source = source; TooltipInfo = info; Location = location; }
        public object Source { get; }
        public SuperTooltipInfo TooltipInfo { get; set; }
        public Point Location { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Shows a tooltip (header and body) for the controls it is given; BeforeTooltipDisplay may cancel it.</summary>
    public partial class SuperTooltip : Component
    {
        /// <summary>
        /// The header, body and footer are joined into one plain Windows Forms tooltip string, and
        /// the images and colour are not shown. The suite's super tooltip instead draws them as
        /// separate parts in a styled window of its own.
        /// </summary>
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<object, SuperTooltipInfo> infos = new Dictionary<object, SuperTooltipInfo>();

        public SuperTooltip() { }
        public SuperTooltip(IContainer container) : this() { container?.Add(this); }
        public string LicenseKey { get; set; }
        public bool IgnoreFormActiveState { get; set; }
        public bool ShowTooltipImmediately { get { return tip.InitialDelay == 0; } set { tip.InitialDelay = value ? 0 : 500; } }
        public event SuperTooltipEventHandler BeforeTooltipDisplay;

        public void SetSuperTooltip(object source, SuperTooltipInfo info)
        {
            infos[source] = info;
            if (source is Control c)
            {
                tip.SetToolTip(c, info == null ? null : Text(info));
                c.MouseEnter -= OnEnter;
                c.MouseEnter += OnEnter;
            }
        }

        public SuperTooltipInfo GetSuperTooltip(object source) { SuperTooltipInfo info; return infos.TryGetValue(source, out info) ? info : null; }

        /// <summary>Asks BeforeTooltipDisplay and then shows or suppresses the tip for the source.</summary>
        public bool ShowTooltip(object source, Control owner, Point location)
        {
            SuperTooltipInfo info = GetSuperTooltip(source);
            var args = new SuperTooltipEventArgs(source, info, location);
            BeforeTooltipDisplay?.Invoke(this, args);
            if (args.Cancel || args.TooltipInfo == null) { tip.Hide(owner); return false; }
            tip.Show(Text(args.TooltipInfo), owner, owner.PointToClient(location));
            return true;
        }

        private void OnEnter(object sender, EventArgs e)
        {
            var args = new SuperTooltipEventArgs(sender, GetSuperTooltip(sender), Control.MousePosition);
            BeforeTooltipDisplay?.Invoke(this, args);
            tip.Active = !args.Cancel;
        }

        private static string Text(SuperTooltipInfo info)
        {
            return string.Join(Environment.NewLine, new[] { info.HeaderText, info.BodyText, info.FooterText }).Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
