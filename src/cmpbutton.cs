using System.Windows.Forms;

namespace S3UpdateTools
{
    /// <summary>
    /// 向导的上一步、下一步按钮。
    /// </summary>
    public class cmpbutton : Button
    {
    }
}
