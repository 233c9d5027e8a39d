using System.DirectoryServices;

namespace S3UpdateTools
{
    /// <summary>
    /// IIS 站点信息
    /// </summary>
    public static class IISWorker
    {
        /// <summary>
        /// 站点 ROOT 虚拟目录的物理路径
        /// </summary>
        public static string GetWebsitePhysicalPath(DirectoryEntry site)
        {
            DirectoryEntry root = new DirectoryEntry(site.Path + "/ROOT");
            return (root.Properties["Path"].Value ?? "").ToString();
        }
    }
}
