// Stand-in for the DevComponents control suite, written from this project's calls: the bar manager of a form.
// It knows the form's dock sites; SaveLayout / LoadLayout write and read back the sites' sizes and the bars'
// visibility in a small XML file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
    public partial class DotNetBarManager : Component
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { container?.Add(this); }

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        /// <summary>
        /// Style is only stored in this stub and changes nothing on screen, whereas the suite's
        /// manager draws its bars in the chosen style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public Form ParentForm { get; set; }
        public string LicenseKey { get; set; }
        public string DefinitionName { get; set; }
        public bool EnableFullSizeDock { get; set; } = true;
        // The bars in the manager's dock sites draw with its colour scheme while it is the global one.
        public bool UseGlobalColorScheme
        {
            get { return useGlobalColorScheme; }
            set { useGlobalColorScheme = value; foreach (DockSite s in Sites()) s.GlobalColorScheme = value ? ColorScheme : null; }
        }
        private bool useGlobalColorScheme;
        public ImageList Images { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }

        private IEnumerable<DockSite> Sites()
        {
            foreach (DockSite s in new[] { TopDockSite, BottomDockSite, LeftDockSite, RightDockSite, FillDockSite, ToolbarTopDockSite, ToolbarBottomDockSite, ToolbarLeftDockSite, ToolbarRightDockSite })
                if (s != null) yield return s;
        }

        public void SaveLayout(string fileName)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("layout");
            doc.AppendChild(root);
            foreach (DockSite site in Sites())
            {
                XmlElement e = doc.CreateElement("site");
                e.SetAttribute("name", site.Name);
                e.SetAttribute("w", site.Width.ToString());
                e.SetAttribute("h", site.Height.ToString());
                root.AppendChild(e);
                foreach (Control c in site.Controls)
                {
                    if (!(c is Bar bar)) continue;
                    XmlElement b = doc.CreateElement("bar");
                    b.SetAttribute("name", bar.Name);
                    b.SetAttribute("visible", bar.Visible ? "1" : "0");
                    b.SetAttribute("w", bar.Width.ToString());
                    b.SetAttribute("h", bar.Height.ToString());
                    e.AppendChild(b);
                }
            }
            doc.Save(fileName);
        }

        public void LoadLayout(string fileName)
        {
            var doc = new XmlDocument();
            doc.Load(fileName);
            var sites = new Dictionary<string, DockSite>();
            foreach (DockSite s in Sites()) if (s.Name != null) sites[s.Name] = s;
            foreach (XmlElement e in doc.DocumentElement.ChildNodes)
            {
                DockSite site;
                if (!sites.TryGetValue(e.GetAttribute("name"), out site)) continue;
                site.Size = new Size(int.Parse(e.GetAttribute("w")), int.Parse(e.GetAttribute("h")));
                foreach (XmlElement b in e.ChildNodes)
                {
                    Control bar = site.Controls[b.GetAttribute("name")];
                    if (bar == null) continue;
                    bar.Visible = b.GetAttribute("visible") == "1";
                    bar.Size = new Size(int.Parse(b.GetAttribute("w")), int.Parse(b.GetAttribute("h")));
                }
            }
        }
    }
}
