namespace Hippo.Properties
{
    /// <summary>
    /// ウィンドウの位置・状態と試験ファイルのパスを保持するアプリケーション設定です。
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue(global::Hippo.SettingsDefault.PathFileExams)]
        public string PathFileExams
        {
            get
            {
                return ((string)(this[global::Hippo.SettingsKey.PathFileExams]));
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0, 0, 0, 0")]
        public System.Drawing.Rectangle BoundsAnswerer
        {
            get
            {
                return ((System.Drawing.Rectangle)(this["BoundsAnswerer"]));
            }
            set
            {
                this["BoundsAnswerer"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0, 0, 0, 0")]
        public System.Drawing.Rectangle BoundsReviewer
        {
            get
            {
                return ((System.Drawing.Rectangle)(this["BoundsReviewer"]));
            }
            set
            {
                this["BoundsReviewer"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0, 0, 0, 0")]
        public System.Drawing.Rectangle BoundsChronicler
        {
            get
            {
                return ((System.Drawing.Rectangle)(this["BoundsChronicler"]));
            }
            set
            {
                this["BoundsChronicler"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("Normal")]
        public System.Windows.Forms.FormWindowState StatusWindowAnswerer
        {
            get
            {
                return ((System.Windows.Forms.FormWindowState)(this["StatusWindowAnswerer"]));
            }
            set
            {
                this["StatusWindowAnswerer"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("Normal")]
        public System.Windows.Forms.FormWindowState StatusWindowReviewer
        {
            get
            {
                return ((System.Windows.Forms.FormWindowState)(this["StatusWindowReviewer"]));
            }
            set
            {
                this["StatusWindowReviewer"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("Normal")]
        public System.Windows.Forms.FormWindowState StatusWindowChronicler
        {
            get
            {
                return ((System.Windows.Forms.FormWindowState)(this["StatusWindowChronicler"]));
            }
            set
            {
                this["StatusWindowChronicler"] = value;
            }
        }
    }
}
