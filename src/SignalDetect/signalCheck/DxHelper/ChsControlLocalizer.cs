/*
 * Gives Chinese text for the editor context menu, message box buttons and a few tooltips; every
 * other string ID goes to the base localizer. UseChs installs it as the active editor localizer.
 */
using DevExpress.XtraEditors.Controls;

namespace XdCxRhDW
{
    internal class ChsControlLocalizer : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            
            switch (id)
            {
                case StringId.TextEditMenuUndo:return "撤销";
                case StringId.TextEditMenuCut :return "剪切";
                case StringId.TextEditMenuCopy:return "复制";
                case StringId.TextEditMenuPaste:return "粘贴";
                case StringId.TextEditMenuDelete :return "删除";
                case StringId.TextEditMenuSelectAll :return "全选";
               
                case StringId.XtraMessageBoxYesButtonText :return "是";
                case StringId.XtraMessageBoxNoButtonText :return "否";
                case StringId.XtraMessageBoxOkButtonText :return "确定";
                case StringId.XtraMessageBoxCancelButtonText :return "取消";
                case StringId.XtraMessageBoxRetryButtonText :return "重试";
                // This is a format string whose {0} and {1} placeholders are filled in later, so
                // any replacement text must keep both.
                case StringId.NavigatorTextStringFormat:return "Record {0} of {1}";
                case StringId.NavigatorSearchControlToolTip:return "输入搜索文本...";
                case StringId.DocumentManagerCloseTabButtonToolTip:return "关闭选项卡";

                case StringId.OK :
                    return "确定";
                case  StringId.Cancel :
                    return "取消";
                
                // Unlisted IDs fall back to the library's default strings.
                default: return base.GetLocalizedString(id);

            }
        }
    }
}
