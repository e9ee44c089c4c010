/*
 * Exposes a single user-scoped string setting, the Access file path, with an empty default. It is
 * reached through one shared Default instance, wrapped by Synchronized so that access from several
 * threads is serialized.
 */
namespace CreatePinYinMa
{
    /// <summary>
    /// 用户设置：Access文件路径绑定在txtAccess上，关闭窗体时保存。
    /// </summary>
    internal sealed class Settings1 : System.Configuration.ApplicationSettingsBase
    {
        private static Settings1 defaultInstance = (Settings1)Synchronized(new Settings1());

        public static Settings1 Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string Access文件路径
        {
            get { return (string)this["Access文件路径"]; }
            set { this["Access文件路径"] = value; }
        }
    }
}
