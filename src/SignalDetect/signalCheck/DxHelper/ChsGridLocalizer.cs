/*
 * Translates grid strings into Chinese: column header menus, group panel commands, the find panel,
 * filter dropdowns and the filter panel caption. UseChs installs it as the active grid localizer.
 */
using DevExpress.XtraGrid.Localization;

namespace XdCxRhDW
{
    internal class ChsGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId id)
        {
            // There is no default branch. A matched case returns at once, and any other ID leaves
            // the switch and reaches the base call after it.
            switch (id)
            {
                case GridStringId.MenuColumnSortAscending:return "升序排列";
                case GridStringId.MenuColumnSortDescending:return "降序排列";
                case GridStringId.MenuColumnGroup:return "分组";
                case GridStringId.MenuColumnUnGroup:return "取消分组";
                case GridStringId.MenuGroupPanelShow:return "显示分组面板";
                case GridStringId.MenuGroupPanelHide:return "隐藏分组面板";
                case GridStringId.MenuColumnClearFilter:return "取消过滤";
                case GridStringId.MenuColumnColumnCustomizationText:return "自定义";
                case GridStringId.MenuColumnBestFit:return "最佳匹配";
                case GridStringId.MenuColumnBestFitAllColumns :return "最佳匹配(所有列)";
                case GridStringId.MenuColumnRemoveColumn :return "移除列";
                case GridStringId.MenuColumnHideColumnInColumnChooserText :return "显示此列";
                case GridStringId.MenuColumnChangeColumn:return "列选择";
                case GridStringId.MenuColumnAutoFilterEditor:return "自定义筛选";
                case GridStringId.MenuColumnFindFilterShow:return "显示搜索面板";
                case GridStringId.MenuColumnFindFilterHide:return "隐藏搜索面板";
                case GridStringId.MenuColumnAutoFilterRowShow:return "显示自动过滤";
                case GridStringId.MenuColumnAutoFilterRowHide:return "隐藏自动过滤";
                // The find box placeholder uses the same text as the editor navigator's search
                // tooltip, so the two read alike.
                case GridStringId.FindNullPrompt:return "输入搜索文本...";
                case GridStringId.FindControlFindButton:return "搜索";
                case GridStringId.FindControlClearButton:return "清除";
                case GridStringId.MenuHeaderTextPanel :return "拖拽列到此处以分组";
                case GridStringId.MenuHeaderTextPanelCustomization:return "拖拽列到此处以自定义布局";
                case GridStringId.MenuBandBandCustomization:return "自定义";
                case  GridStringId.MenuGroupPanelFullCollapse:return "全部折叠";
                case  GridStringId.MenuGroupPanelFullExpand:return "全部展开";
                case  GridStringId.MenuGroupPanelClearGrouping:return "清除分组";
                   
                case  GridStringId.MenuColumnClearSortingAll:return "清除所有排序";
                case  GridStringId.MenuColumnClearSorting :return "清除排序";
                   
                // The filter dropdown buttons reuse the words the editor localizer gives for OK
                // and Cancel, which keeps button labels consistent across controls.
                case  GridStringId.DropDownFilterApply :
                    return "应用";
                case  GridStringId.DropDownFilterCancel :
                    return "取消";
                case  GridStringId.DropDownFilterOk :
                    return "确定";
                case GridStringId.FilterPanelText :return "筛选条件";
            }
            // Only reached for IDs the switch does not handle, so the grid keeps its default
            // wording for them.
            return base.GetLocalizedString(id);
        }
    }
}
