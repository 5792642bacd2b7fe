/*
 * Checks the Navigator window's tiles, tab arrows and popup menu, and the editor texts and
 * trimming that PMModules installs. The tests hook Navigator.ItemClick and record each reported
 * module as name:id. ClickTile makes a tile's tab current before clicking the button inside it.
 * PMModules.Initialize runs first wherever module names or localized strings are checked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // The navigator's tiles and popup, and the texts PMModules installs, through the program's own code.
    [Collection("SqlServer")]
    public class NavigatorTests
    {
        private static void ClickTile(Navigator nav, string name)
        {
            ButtonEdit tile = (ButtonEdit)nav.Controls.Find(name, true)[0];
            // Walks up the parents to the enclosing tab page and selects it, so the tile is on the
            // visible page when its button is clicked.
            Control page = tile.Parent;
            while (!(page is XtraTabPage)) page = page.Parent;
            Get<XtraTabControl>(nav, "xtraTabControl1").SelectedTabPage = (XtraTabPage)page;
            tile.Controls.OfType<Button>().First().PerformClick();
        }

        [Fact]
        public void TilesAndPopupReportTheirModules()
        {
            PMModules.Initialize();
            List<string> reported = new List<string>();
            using (Navigator nav = new Navigator())
            {
                nav.ItemClick = (sender, modName, modId) => reported.Add(modName + ":" + (int)modId);
                nav.Show();
                ClickTile(nav, "btnManuPlan");
                ClickTile(nav, "btnCraftCard");
                // Reports arrive in click order, each id cast to int.
                Assert.Equal(new[] { "ManuPlan:1021", "CraftCard:1014" }, reported);

                reported.Clear();
                ClickTile(nav, "btnManuDisplace");
                // This tile reports nothing itself; instead it opens popupMenu1, whose
                // ContextMenuStrip must then be visible.
                Assert.Empty(reported);
                object popup = Get<object>(nav, "popupMenu1");
                ContextMenuStrip menu = Get<ContextMenuStrip>(popup, "menu");
                Assert.True(menu.Visible);
                // Clicking every menu item in order yields the popup's two modules.
                foreach (ToolStripItem item in menu.Items) item.PerformClick();
                Assert.Equal(new[] { "ManuDisplace:1023", "ManuIncept:1054" }, reported);
                // Closes the popup so it does not outlive the test.
                menu.Close();
            }
        }

        [Fact]
        public void ChangingTabMovesTheArrow()
        {
            using (Navigator nav = new Navigator())
            {
                nav.Show();
                XtraTabControl tabs = Get<XtraTabControl>(nav, "xtraTabControl1");
                XtraTabPage first = tabs.TabPages[0], second = tabs.TabPages[1];
                // Selecting the second page gives it image 1 and sets the first back to image 0.
                tabs.SelectedTabPage = second;
                Assert.Equal(0, first.ImageIndex);
                Assert.Equal(1, second.ImageIndex);
            }
        }

        [Fact]
        public void InitializeLocalizesEditorsAndTrimFormatterTrims()
        {
            PMModules.Initialize();
            Assert.Equal("今天", DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.DateEditToday));
            Assert.Equal("清除", DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.DateEditClear));
            using (Form form = new Form())
            {
                TextEdit text = new TextEdit();
                form.Controls.Add(text);
                form.Show();
                // The editor sits on a shown form before the formatter is attached; a padded value
                // set afterwards must display trimmed.
                PMModules.TextTrimFormatter(text);
                text.EditValue = "  WS-001  ";
                Assert.Equal("WS-001", text.Text);
            }
        }
    }
}
