// 替身：代替 DevExpress 的本地化类，只含 DxHelper/ 用到的成员。
using System;
using DevExpress.Utils.Localization;

namespace DevExpress.Utils.Localization
{
    public class XtraLocalizer
    {
        public static event EventHandler<QueryLocalizedStringEventArgs> QueryLocalizedString;

        /// <summary>
        /// 触发 QueryLocalizedString，返回处理后的字符串
        /// </summary>
        protected static string OnQuery(Type idType, object id, string value)
        {
            var e = new QueryLocalizedStringEventArgs { StringIDType = idType, StringID = id, Value = value };
            QueryLocalizedString?.Invoke(null, e);
            return e.Value;
        }

        public class QueryLocalizedStringEventArgs : EventArgs
        {
            public Type StringIDType { get; set; }
            public object StringID { get; set; }
            public string Value { get; set; }
        }
    }

    public class XtraLocalizer<T> : XtraLocalizer where T : struct
    {
        public static XtraLocalizer<T> Active { get; set; } = new XtraLocalizer<T>();

        public virtual string GetLocalizedString(T id)
        {
            // Before any handler changes it, the text here is the enum member's name, or the
            // number for an undefined value such as 999. DevExpress's own localizers start from
            // their built-in English strings instead.
            return OnQuery(typeof(T), id, id.ToString());
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public class GridLocalizer : XtraLocalizer<GridStringId> { }

    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnGroup, MenuColumnUnGroup, MenuGroupPanelShow,
        MenuGroupPanelHide, MenuColumnClearFilter, MenuColumnColumnCustomizationText, MenuColumnBestFit,
        MenuColumnBestFitAllColumns, MenuColumnRemoveColumn, MenuColumnHideColumnInColumnChooserText,
        MenuColumnChangeColumn, MenuColumnAutoFilterEditor, MenuColumnFindFilterShow, MenuColumnFindFilterHide,
        MenuColumnAutoFilterRowShow, MenuColumnAutoFilterRowHide, FindNullPrompt, FindControlFindButton,
        FindControlClearButton, MenuHeaderTextPanel, MenuHeaderTextPanelCustomization, MenuBandBandCustomization,
        MenuGroupPanelFullCollapse, MenuGroupPanelFullExpand, MenuGroupPanelClearGrouping, MenuColumnClearSortingAll,
        MenuColumnClearSorting, DropDownFilterApply, DropDownFilterCancel, DropDownFilterOk, FilterPanelText
    }
}

namespace DevExpress.XtraBars.Localization
{
    public class BarLocalizer : XtraLocalizer<BarString> { }

    public enum BarString
    {
        Close, QuickCustomizationButton, QuickCustomizationButtonRemove, RibbonCustomizationRibbon,
        DocumentManagerCollapseRibbon, DocumentManagerShowOnlyPageText, NavBarPopupMenuCustomizationForm,
        DocumentManagerExpandRibbon, DocumentManagerAutoSizeMode, Restore, Minimize, MenuButtonCustom, MenuButtonToolbar
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManagerLocalizer : XtraLocalizer<DocumentManagerStringId> { }

    public enum DocumentManagerStringId
    {
        CloseAllDocs, DocumentsItemText, MenuDocumentsActivate, MenuDocumentsClose, MenuDocumentsCloseAll,
        MenuDocumentsColNameColumnText, MenuDocumentsColFullNameColumnText, MenuDocumentsModifiedColumnText,
        XtraMsgBoxCloseAllQuestion, XtraMsgBoxCloseActiveQuestion
    }
}

namespace DevExpress.XtraLayout.Localization
{
    public class LayoutLocalizer : XtraLocalizer<Utils.LayoutStringId> { }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutStringId
    {
        Customization, CustomizationDefaultText, CustomizationUndo, CustomizationRedo, CustomizationSave,
        CustomizationLoad, RedoDescription, UndoDescription, SaveToXmlDescription, LoadFromXmlDescription,
        DefaultGroupCaption, AddTabbedGroup, DefaultTreeViewRootElementCaption, HiddenItem, BlankItem, EmptyItem,
        LabelItem, SplitterItem, SplitterGroup, LayoutControlCustomization, CustomizationBestFit,
        CustomizationEnforcedSizeConstraints, CustomizationRestore, CustomizationAllowSizing, LockSize, LockWidth,
        LockHeight, Rename, ShowTextDescription, HideTextDescription, TextLocationDescription, Align_Top,
        Align_Bottom, Align_Left, Align_Right, ContextButtonMenuItems, GroupSameText, ConvertToSpecialGroup,
        StackConvertMenuItem, FreeFormConvertMenuItem, TableConvertMenuItem, OptionsStyleGroup,
        DetachTabbedGroupsMenuItem, DetachTabPagesMenuItem, AddTabMenuItemCaption, AddEmptySpaceItemMenuItem,
        RemoveSpecialGroupItem
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class Localizer : XtraLocalizer<StringId> { }

    public enum StringId
    {
        TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete,
        TextEditMenuSelectAll, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxOkButtonText,
        XtraMessageBoxCancelButtonText, XtraMessageBoxRetryButtonText, NavigatorTextStringFormat,
        NavigatorSearchControlToolTip, DocumentManagerCloseTabButtonToolTip, OK, Cancel, CheckEditSelectAll
    }
}
