/*
 * A Windows Forms label whose TextColor reads and writes the inherited ForeColor, so both names
 * set the same colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalbeniaERP.ConfigGuide
{
    /// <summary>
    /// 显示升级过程提示信息的标签。
    /// </summary>
    public class MessageLabel : Label
    {
        /// <summary>
        /// 提示文字颜色
        /// </summary>
        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }
}
