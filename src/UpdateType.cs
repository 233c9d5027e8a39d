/*
 * Names each category of upgrade script, one value per kind.
 */
namespace S3UpdateTools
{
    /// <summary>
    /// 升级脚本类型
    /// </summary>
    public enum UpdateType
    {
        UpdateTable,
        UpdateType,
        UpdateDrop,
        UpdateFuncation,
        UpdateView,
        UpdateProcedure,
        UpdateData,
        UpdateIniData,
        UpdateMaster,
        UpdateAc
    }
}
