/*
 * Returns Chinese captions for the document manager's close commands, its document list menu and
 * its close-confirmation prompts. IDs not handled here use the base class text. UseChs registers
 * it as the active document manager localizer.
 */
using DevExpress.XtraBars.Docking2010;

namespace XdCxRhDW
{
    internal class ChsDocumentManagerLocalizer : DocumentManagerLocalizer
    {
        public override string GetLocalizedString(DocumentManagerStringId id)
        {
          
            switch (id)
            {
                case DocumentManagerStringId.CloseAllDocs :
                    return "关闭所有文档";
                case DocumentManagerStringId.DocumentsItemText :
                    return "窗体...";
                case DocumentManagerStringId.MenuDocumentsActivate :
                    return "激活";
                case DocumentManagerStringId.MenuDocumentsClose :
                    return "关闭窗体";
                case DocumentManagerStringId.MenuDocumentsCloseAll :
                    return "关闭所有";
                case DocumentManagerStringId.MenuDocumentsColNameColumnText :
                    return "名称";
                case DocumentManagerStringId.MenuDocumentsColFullNameColumnText :
                    return "路径";

                case DocumentManagerStringId.MenuDocumentsModifiedColumnText :
                    return "窗口";
                case DocumentManagerStringId.XtraMsgBoxCloseAllQuestion:
                    return "确定关闭所有文档";

                case DocumentManagerStringId.XtraMsgBoxCloseActiveQuestion:
                    
                    // The {0} placeholder is filled with the document's name when the prompt is
                    // formatted, so it must stay in the text.
                    return "确定关闭文档[{0}]?";
                   
                default:
                    return base.GetLocalizedString(id);

            }
           
        }
    }
}
