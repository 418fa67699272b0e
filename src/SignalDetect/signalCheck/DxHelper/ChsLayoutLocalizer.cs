/*
 * Gives Chinese text for the layout control's customization form, item types, context menu
 * commands, alignment choices and layout conversion items. Each case returns at once; every other
 * ID is passed to the base localizer. UseChs installs it as the active layout localizer.
 */
using DevExpress.XtraLayout.Localization;
using DevExpress.XtraLayout.Utils;

namespace XdCxRhDW
{
    internal class ChsLayoutLocalizer : LayoutLocalizer
    {
        public override string GetLocalizedString(LayoutStringId id)
        {
            
            switch (id)
            {
                case LayoutStringId.Customization             :
                    return "添加项";
                case LayoutStringId.CustomizationDefaultText :
                    return "定制面板";
                case LayoutStringId.CustomizationUndo         :
                    // The shortcut shown in brackets is caption text only; no key handling happens
                    // here.
                    return "撤销(Ctrl+Z)";
                case LayoutStringId.CustomizationRedo         :
                    return "重复(Ctrl+Y)";
                case LayoutStringId.CustomizationSave         :
                    return "保存(Ctrl+S)";
                case LayoutStringId.CustomizationLoad:
                    return "加载(Ctrl+O)";
                case  LayoutStringId.RedoDescription :
                    return "撤销上次操作";
                case LayoutStringId.UndoDescription :
                    return "重复上次操作";
                case LayoutStringId.SaveToXmlDescription  :
                    return "将布局信息保存在xml文件中";
                case LayoutStringId.LoadFromXmlDescription :
                    return "从xml文件中加载布局信息";
                case LayoutStringId.DefaultGroupCaption  :
                    return "自定义";
                case LayoutStringId.AddTabbedGroup  :
                    return "分组";
                case LayoutStringId.DefaultTreeViewRootElementCaption :
                    return "树状视图";
                

                // These cases name the kinds of layout items listed in the customization form.
                case LayoutStringId.HiddenItem :
                    return "隐藏条目";
                case LayoutStringId.BlankItem  :
                    return "空白区域项目";
               
                case LayoutStringId.EmptyItem :
                    return "隐藏数据项";
                case LayoutStringId.LabelItem :
                    return "标签";
                case LayoutStringId.SplitterItem :
                    return "分隔符";
                case LayoutStringId.SplitterGroup :
                    return "拆分器";
                case LayoutStringId.LayoutControlCustomization :
                    return "隐藏布局面板";
                
                case LayoutStringId.CustomizationBestFit:
                    return "最佳匹配";
                case LayoutStringId.CustomizationEnforcedSizeConstraints  :
                    return "强制限定大小";
                case LayoutStringId.CustomizationRestore         :
                    return "重置";
                case LayoutStringId.CustomizationAllowSizing     :
                    return "允许改变大小";
               

                // Size locking and text visibility commands from the item context menu.
                case LayoutStringId.LockSize :
                    return "锁定大小";
                case LayoutStringId.LockWidth :
                    return "锁定宽度";
                case LayoutStringId.LockHeight :
                    return "锁定高度";
                case LayoutStringId.Rename :
                    return "重命名";
                case LayoutStringId.ShowTextDescription :
                    return "显示文本";
                case LayoutStringId.HideTextDescription :
                    return "隐藏文本";
                case LayoutStringId.TextLocationDescription :
                    return "文本位置";
                // The four alignment choices for where an item's text label sits.
                case LayoutStringId.Align_Top:
                    return "上方";
                case LayoutStringId.Align_Bottom:
                    return "下方";
                case LayoutStringId.Align_Left: 
                    return "左边"   ;
                case LayoutStringId.Align_Right:
                    return "右边";

                case LayoutStringId.ContextButtonMenuItems:
                    return "隐藏条目";

                case LayoutStringId.GroupSameText  :
                    return "分组";
                case LayoutStringId.ConvertToSpecialGroup:
                    return "转换为";

                // Menu captions for converting a group between stack, free-form and table layouts.
                case LayoutStringId.StackConvertMenuItem:
                    return "流式布局";
                case LayoutStringId.FreeFormConvertMenuItem:
                    return "常规布局";
               case LayoutStringId.TableConvertMenuItem        :
                    return "表格布局";
                case LayoutStringId.OptionsStyleGroup       :
                    return "分组样式";
              // Tab group commands: detaching groups or pages and adding tabs.
              case LayoutStringId.DetachTabbedGroupsMenuItem         : 
                    return "解除分组标签页";
                case LayoutStringId.DetachTabPagesMenuItem       :
                    return "创建群组标签页";
                case LayoutStringId.AddTabMenuItemCaption:
                    return "添加标签页";
                case LayoutStringId.AddEmptySpaceItemMenuItem        : 
                    return "创建空白区域项";
                case LayoutStringId.RemoveSpecialGroupItem         : 
                    return "取消分组";
                    // Every ID not listed above returns the library's default text.
                    default: return base.GetLocalizedString(id);
                    
            }
        }
    }
}
