using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// Middle map window: shows the minimap image of the loaded scene, as SceneList read it from
    /// the map's minimap\config.ini, at the size given there.
    /// </summary>
    public class MiddleMapForm : Office2007Form, IView
    {
        private PictureBox pictureBox_Map;

        public MiddleMapForm()
        {
            pictureBox_Map = new PictureBox();
            pictureBox_Map.Dock = DockStyle.Fill;
            pictureBox_Map.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox_Map);
            ClientSize = new Size(1024, 896);
            Text = "MiddleMap";
        }

        /// <summary>
        /// Reloads the image of the current scene's middle map; with no scene or no image the map
        /// stays empty.
        /// </summary>
        public void ReloadMiddleMap()
        {
            if (pictureBox_Map.Image != null)
            {
                pictureBox_Map.Image.Dispose();
                pictureBox_Map.Image = null;
            }
            if (EditorLayer.MainFrm == null || EditorLayer.MainFrm.sceneList == null)
                return;
            SceneList.MapData.MiddleMapData data = EditorLayer.MainFrm.sceneList.MiddleMapData;
            if (data == null || data.strMiddleMapPath == "")
                return;

            Text = data.strMiddleMapName;
            ClientSize = new Size(data.nWidth, data.nHeight);
            // The image sits in the pak files, so it is copied out to a local file first.
            string strLocalFile = Application.StartupPath + "\\middlemap" + Path.GetFileName(data.strMiddleMapPath);
            EngineLayer.atlBaselib.LoadPakFileToLocal(data.strMiddleMapPath, strLocalFile);
            if (!File.Exists(strLocalFile))
                return;
            using (Image image = Image.FromFile(strLocalFile))
            {
                pictureBox_Map.Image = new Bitmap(image);
            }
            File.Delete(strLocalFile);
        }

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Only a newly loaded scene changes the map.
            if (e.EventId == ViewEventId.AfterLoadScene)
                ReloadMiddleMap();
        }
    }
}
