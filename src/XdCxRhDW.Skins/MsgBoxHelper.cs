/*
 * Wraps XtraMessageBox with fixed Chinese titles and icons: three OK-only notices for info,
 * warning and error, plus a Yes/No confirmation.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DxHelper
{
    public static class MsgBoxHelper
    {
        public static void ShowInfo(string msg)
        {
            XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(string msg)
        {
            XtraMessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string msg)
        {
            XtraMessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ShowConfirm(string msg)
        {
            var rs = XtraMessageBox.Show(msg, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any result other than Yes returns false.
            return rs == DialogResult.Yes;
        }
    }
}
