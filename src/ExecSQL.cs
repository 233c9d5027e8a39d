namespace S3UpdateTools
{
    /// <summary>
    /// 脚本执行器
    /// </summary>
    public class ExecSQL
    {
    }
}
