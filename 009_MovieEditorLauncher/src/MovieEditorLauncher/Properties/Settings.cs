namespace MovieEditorLauncher.Properties
{
    /// <summary>
    /// The launcher's settings (App.config): the sign-in screen's saved choices and the server addresses.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by ApplicationSettingsBase.Synchronized so that calls from
        /// several threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped: "False" is the default until the user's own config holds a value, and a
        /// value set here stays in memory until Save is called on this instance.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AgreeUserAgreement
        {
            // The indexer returns object, and the cast unboxes it to bool.
            get { return ((bool)(this["AgreeUserAgreement"])); }
            set { this["AgreeUserAgreement"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AgreePrivacyPolicy
        {
            get { return ((bool)(this["AgreePrivacyPolicy"])); }
            set { this["AgreePrivacyPolicy"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AgreeAdmin
        {
            get { return ((bool)(this["AgreeAdmin"])); }
            set { this["AgreeAdmin"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OpenWithBD
        {
            get { return ((bool)(this["OpenWithBD"])); }
            set { this["OpenWithBD"] = value; }
        }

        /// <summary>
        /// Application-scoped with no setter here: the default given applies unless the
        /// application's config overrides it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://game-portal.example/api.php?op=search_api&action=get_article_detail&catid=4999&id=1&size=0")]
        public string VersionUrl
        {
            // Returns the configured text as is; nothing here checks its form.
            get { return ((string)(this["VersionUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://movieeditor.example/resver.txt")]
        public string ResourceUrl
        {
            get { return ((string)(this["ResourceUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://movieeditor.example/MovieEditor.rar")]
        public string DownloadUrl
        {
            get { return ((string)(this["DownloadUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://passport.example/v3/login")]
        public string LoginUrl
        {
            get { return ((string)(this["LoginUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://passport.example/v3/loginByToken")]
        public string LoginByTokenUrl
        {
            get { return ((string)(this["LoginByTokenUrl"])); }
        }
    }
}
