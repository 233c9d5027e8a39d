/*
 * Exposes this assembly's version number as a string, read once.
 */
namespace S3UpdateTools
{
    /// <summary>
    /// 升级工具的版本
    /// </summary>
    public static class VersionInfo
    {
        public static readonly string Version = typeof(VersionInfo).Assembly.GetName().Version.ToString();
    }
}
