/*
 * Pairs a business database to upgrade with the name of its master database.
 */
namespace S3UpdateTools
{
    /// <summary>
    /// 要升级的业务库及其所属主库
    /// </summary>
    public class DbEntity
    {
        public string DbName { get; set; }

        public string MasterDbName { get; set; }
    }
}
