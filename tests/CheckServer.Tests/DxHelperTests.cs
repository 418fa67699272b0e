/*
 * Checks that ChsLocalizer.UseChs makes each localizer return Chinese text for listed ids and its
 * default text for others. It also checks that MsgBoxHelper.ShowConfirm returns true for Yes and
 * false for No, by answering the dialog from a timer.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraLayout.Localization;
using DevExpress.XtraLayout.Utils;
using DxHelper;
using XdCxRhDW;
using Xunit;

namespace CheckServer.Tests
{
    public class DxHelperTests
    {
        [Fact]
        public void UseChs_TranslatesListedIds_AndFallsBackToDefault()
        {
            ChsLocalizer.UseChs();
            Assert.Equal("搜索", GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlFindButton));
            Assert.Equal("关闭", BarLocalizer.Active.GetLocalizedString(BarString.Close));
            Assert.Equal("重命名", LayoutLocalizer.Active.GetLocalizedString(LayoutStringId.Rename));
            Assert.Equal("激活", DocumentManagerLocalizer.Active.GetLocalizedString(DocumentManagerStringId.MenuDocumentsActivate));
            Assert.Equal("剪切", Localizer.Active.GetLocalizedString(StringId.TextEditMenuCut));
            // An undefined id falls back to the default text, here the number itself.
            Assert.Equal("999", GridLocalizer.Active.GetLocalizedString((GridStringId)999));
            Assert.Equal("(全选)", Localizer.Active.GetLocalizedString(StringId.CheckEditSelectAll));
        }

        [Fact]
        public void ShowConfirm_ReturnsTheChosenButton()
        {
            Assert.True(Confirm(DialogResult.Yes));
            Assert.False(Confirm(DialogResult.No));
        }

        private static bool Confirm(DialogResult choice)
        {
            // A Windows Forms timer ticks through the message loop on this thread, which a modal
            // dialog keeps pumping, so the timer fires while ShowConfirm blocks. Each tick waits
            // for a form to appear in Application.OpenForms, then stops the timer and sets that
            // form's DialogResult.
            var timer = new Timer() { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count == 0) return;
                timer.Stop();
                Application.OpenForms[0].DialogResult = choice;
            };
            timer.Start();
            return MsgBoxHelper.ShowConfirm("确定吗？");
        }
    }
}
