/*
 * Switches DevExpress UI text to Chinese by installing one custom localizer each for grids, bars,
 * the document manager, layouts and editors as the active instance. It also subscribes a handler
 * that overrides the select-all caption. Each call to UseChs adds the handler again, since +=
 * subscribes every time.
 */
using DevExpress.Utils.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraLayout.Localization;
using DevExpress.XtraLayout.Utils;

namespace XdCxRhDW
{
    internal static class ChsLocalizer
    {
        public static  void UseChs()
        {
           
            GridLocalizer.Active = new ChsGridLocalizer();
            BarLocalizer.Active=new ChsBarLocalizer();
            DocumentManagerLocalizer.Active=new ChsDocumentManagerLocalizer();
            LayoutLocalizer.Active=new ChsLayoutLocalizer();
            Localizer.Active=new ChsControlLocalizer();
            XtraLocalizer.QueryLocalizedString += XtraLocalizer_QueryLocalizedString;
        }

     

        private static void XtraLocalizer_QueryLocalizedString(object sender, XtraLocalizer.QueryLocalizedStringEventArgs e)
        {
            // The event is raised for strings of every localizer type, so the ID type is checked
            // before the cast to StringId.
            if (e.StringIDType == typeof(StringId))
            {
                if ((StringId)e.StringID == StringId.CheckEditSelectAll)
                {
                    // Only this one ID is changed; for all others the value is left as it was.
                    e.Value = "(全选)";
                }
            }
        }

      
    }
}
