// 替身：代替 DevExpress 的 XtraMessageBox，交给 WinForms MessageBox 显示。
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows a plain WinForms box here, unlike DevExpress's own skinned dialog.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
