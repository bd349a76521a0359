/*
 * Typed access to the editor's settings through ApplicationSettingsBase: each property reads and
 * writes the settings store under its own name. User-scoped settings can be changed at run time,
 * while the application-scoped addresses only have getters.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor.Properties
{
    /// <summary>
    /// The editor's user settings (window layout, camera limits, console) and server addresses; defaults in App.config.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so it can be used from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The indexer key must match the property name exactly, or the setting is not found; every
        /// property below follows the same pattern.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnableConsole
        {
            get { return (bool)this["EnableConsole"]; }
            // Changed values persist only when Save is called on the instance.
            set { this["EnableConsole"] = value; }
        }

        /// <summary>
        /// Default values are strings that the property type's converter turns into values, so "0,
        /// 0" becomes Point(0, 0).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Point SceneFormLoc
        {
            get { return (Point)this["SceneFormLoc"]; }
            set { this["SceneFormLoc"] = value; }
        }

        /// <summary>
        /// Height and width are stored as separate ints, 1024 by 768 by default for the scene form
        /// and 1280 by 720 for the view form.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("768")]
        public int SceneFormHeight
        {
            get { return (int)this["SceneFormHeight"]; }
            set { this["SceneFormHeight"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1024")]
        public int SceneFormWidth
        {
            get { return (int)this["SceneFormWidth"]; }
            set { this["SceneFormWidth"] = value; }
        }

        /// <summary>
        /// Enum defaults are given by member name, here FormWindowState.Normal.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Normal")]
        public FormWindowState SceneFormWinState
        {
            get { return (FormWindowState)this["SceneFormWinState"]; }
            set { this["SceneFormWinState"] = value; }
        }

        /// <summary>
        /// These are two independent flags; nothing here stops MDI mode and full-screen mode from
        /// both being true.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SceneFormMDIMode
        {
            get { return (bool)this["SceneFormMDIMode"]; }
            set { this["SceneFormMDIMode"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SceneFormFullScreenMode
        {
            get { return (bool)this["SceneFormFullScreenMode"]; }
            set { this["SceneFormFullScreenMode"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Fill")]
        public DockStyle ViewFormDockStyle
        {
            get { return (DockStyle)this["ViewFormDockStyle"]; }
            set { this["ViewFormDockStyle"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("720")]
        public int ViewFormHeight
        {
            get { return (int)this["ViewFormHeight"]; }
            set { this["ViewFormHeight"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1280")]
        public int ViewFormWidth
        {
            get { return (int)this["ViewFormWidth"]; }
            set { this["ViewFormWidth"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("100")]
        public int ViewFormRatio
        {
            get { return (int)this["ViewFormRatio"]; }
            set { this["ViewFormRatio"] = value; }
        }

        /// <summary>
        /// The three camera limits are plain ints, and these settings put no range on them.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100")]
        public int CameraMaxSpeed
        {
            get { return (int)this["CameraMaxSpeed"]; }
            set { this["CameraMaxSpeed"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("100")]
        public int CameraMaxNearPlane
        {
            get { return (int)this["CameraMaxNearPlane"]; }
            set { this["CameraMaxNearPlane"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("100000")]
        public int CameraMaxFarPlane
        {
            get { return (int)this["CameraMaxFarPlane"]; }
            set { this["CameraMaxFarPlane"] = value; }
        }

        /// <summary>
        /// Defaults to an empty string, not null.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string AIStyleToolPath
        {
            get { return (string)this["AIStyleToolPath"]; }
            set { this["AIStyleToolPath"] = value; }
        }

        // Server addresses of the version check and the start's usage report (VersionDetector).
        [ApplicationScopedSetting, DefaultSettingValue("https://portal.example/api.php?op=search_api&action=get_article_detail&catid=4999&id=1&size=0")]
        public string VersionUrl
        {
            // Application-scoped, so it has only a getter: the value comes from the application's
            // configuration or the default above and cannot be changed through this class.
            get { return (string)this["VersionUrl"]; }
        }

        [ApplicationScopedSetting, DefaultSettingValue("http://report.example/report/MovieEditor/Active")]
        public string ReportUrl
        {
            get { return (string)this["ReportUrl"]; }
        }

        // Address of the AI facial animation server that the facial capture screen posts text and audio to.
        [ApplicationScopedSetting, DefaultSettingValue("http://203.0.113.10:1029/text_audio2emotion")]
        public string AiFacialServerUrl
        {
            get { return (string)this["AiFacialServerUrl"]; }
        }
    }
}
