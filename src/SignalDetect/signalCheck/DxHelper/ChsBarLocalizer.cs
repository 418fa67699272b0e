/*
 * Supplies Chinese captions for a fixed set of DevExpress bar, ribbon and document-manager menu
 * strings. ChsLocalizer.UseChs installs it as the active bar localizer.
 */
using DevExpress.XtraBars.Localization;

namespace XdCxRhDW
{
    internal class ChsBarLocalizer : BarLocalizer
    {
        public override string GetLocalizedString(BarString id)
        {
            

            switch (id)
            {
                case BarString.Close :return "关闭";
                case  BarString.QuickCustomizationButton :
                    return "添加快速访问工具栏";
                case BarString.QuickCustomizationButtonRemove :
                    return "移除快速访问工具栏";
                case BarString.RibbonCustomizationRibbon :
                    return "最小化功能区";
                case BarString.DocumentManagerCollapseRibbon :
                    // The Ctrl+F1 text is only part of the caption; no key binding is set here.
                    return "最小化任务栏(Ctrl+F1)";
                case BarString.DocumentManagerShowOnlyPageText :
                    return "在任务栏中只显示标签名";
                case BarString.NavBarPopupMenuCustomizationForm :
                    return "自定义工具栏";
                case BarString.DocumentManagerExpandRibbon :
                    return "展开任务栏(Ctrl+F1)";
                case BarString.DocumentManagerAutoSizeMode :
                    return "始终展开任务栏";
                case BarString.Restore :
                    return "还原";
               
                case BarString.Minimize :
                    return "最小化";
                case BarString.MenuButtonCustom :
                    return "自定义";
                case   BarString.MenuButtonToolbar  :
                    return "工具栏";
                   
                // Any ID not listed keeps the library's own text.
                default:return base.GetLocalizedString(id);

            }
        }
    }
}
