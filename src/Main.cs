/*
 * Runs the application's MDI main window: a DevExpress bar menu whose module items are checked for
 * permission and passed to an outside ItemClick handler, which opens the module forms. Child forms
 * go through ShowForm, which stores a flag string in AccessibleDescription; GetChildrenForm and
 * CloseForm find children by that flag. When a child joins or leaves the MDI client, its size and
 * position are restored from or saved to a per-user row in dtFormLayout, which is kept in an XML
 * file. The navigator child is opened on load and is closed after all other children when the form
 * closes. The MDI client background is painted from a skin image, and children animate open and
 * closed through AnimateWindow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

namespace ManuManage
{
    /// <summary>
    /// 主菜单窗体
    /// </summary>
    partial class Main : DevExpress.XtraEditors.XtraForm
    {
        #region Animate
        private const int GWL_STYLE = (-16);
        /// <summary>
        /// MainForm_Load uses this index together with WS_EX_CLIENTEDGE to change the MDI client's
        /// extended style.
        /// </summary>
        private const int GWL_EXSTYLE = (-20);
        private const int WS_BORDER = 0x00800000;
        private const int WS_EX_CLIENTEDGE = 0x00000200;
        private const int WS_HSCROLL = 0x00100000;
        private const int WS_VSCROLL = 0x00200000;

        [DllImport("user32", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex,
                      int dwNewLong);

        public const Int32 AW_HOR_POSITIVE = 0x00000001;
        public const Int32 AW_HOR_NEGATIVE = 0x00000002;
        public const Int32 AW_VER_POSITIVE = 0x00000004;
        public const Int32 AW_VER_NEGATIVE = 0x00000008;
        /// <summary>
        /// MDIChild_Load passes AW_CENTER on its own to expand a child from its centre;
        /// MDIChild_FormClosed adds AW_HIDE to collapse it instead.
        /// </summary>
        public const Int32 AW_CENTER = 0x00000010;
        public const Int32 AW_HIDE = 0x00010000;
        public const Int32 AW_ACTIVATE = 0x00020000;
        public const Int32 AW_SLIDE = 0x00040000;
        public const Int32 AW_BLEND = 0x00080000;

        /// <summary>
        /// 标准显示时间
        /// </summary>
        public const Int32 AWT_STDTIME = 120;

        /// <summary>
        /// dwTime is in milliseconds, so AWT_STDTIME makes each animation last 120 ms.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool AnimateWindow(IntPtr hwnd, Int32 dwTime, Int32 dwFlags);

        #endregion

        #region ScrollBar
        private const Int32 SB_HORZ = 0;
        private const Int32 SB_VERT = 1;
        private const Int32 SB_CTL = 2;
        private const Int32 SB_BOTH = 3;

        private const Int32 WM_NCCALCSIZE = 0x83;

        [DllImport("user32.dll")]
        private static extern Int32 ShowScrollBar(IntPtr hWnd, Int32 wBar, Int32 bShow);
        #endregion

        /// <summary>
        /// Skin image taken in MainForm_Load; MDIClient_Paint needs it, so painting must not happen
        /// before Load has set it.
        /// </summary>
        private Image bgImage;

        /// <summary>
        /// The form's built-in MDI client area, found in MainForm_Load; the restyling, painting and
        /// layout hooks all hang off it.
        /// </summary>
        private MdiClient mdiClient;

        /// <summary>
        /// Flag under which the navigator child is registered; it is closed last on exit, and its
        /// layout is never saved.
        /// </summary>
        private const string FORM_NAV_FLAG = "NavigatorForm";

        /// <summary>
        /// Relative path, so the file is read and written in the process's current directory.
        /// </summary>
        private const string FORM_LAYOUT_FILE = "FormLayout.xml";

        /// <summary>
        /// One row per user and form key, with the columns FormTag, Left, Top, Width and Height, as
        /// built by InitFormLayoutXML or read back from the file.
        /// </summary>
        private DataTable dtFormLayout = new DataTable() { TableName = "FormLayout" };

        private MainFormPrepareProcessEventHandler _prepareProcess = null;
        /// <summary>
        /// Write-only; the callback runs at the very start of MainForm_Load, before any UI setup or
        /// the status-bar captions are filled in.
        /// </summary>
        public MainFormPrepareProcessEventHandler PrepareProcess
        {
            set
            {
                this._prepareProcess = value;
            }
        }

        private MainMenuItemClickEventHandler _itemClick = null;
        /// <summary>
        /// Write-only; receives the sender, a module name and a module id. While it is null, module
        /// menu items and navigator clicks do nothing.
        /// </summary>
        public MainMenuItemClickEventHandler ItemClick
        {
            set
            {
                this._itemClick = value;
            }
        }

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the MDI client must be found and hooked, and the layout table loaded,
        /// before the navigator opens, because opening it fires MDIClient_ControlAdded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (_prepareProcess != null)
            {
                _prepareProcess();
            }

            // Thins the separator under the menu from the designer's 2 px to 1 px.
            this.pnlLine.Height = 1;
            Skin skin = PrintingSkins.GetSkin(UserLookAndFeel.Default);
            SkinElement element = skin[PrintingSkins.SkinBackgroundPreview];
            bgImage = element.Image.Image;

            // SetStyle is protected on Control, so reflection is the only way to turn on user
            // painting and double buffering for a control owned by another class.
            this.pnlLine.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.pnlLine,
                new Object[] { ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true });

            // The MdiClient exists because IsMdiContainer is true. If it were not found, mdiClient
            // would stay null and the handle calls below would throw.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is MdiClient)
                {
                    mdiClient = (ctrl as MdiClient);
                    break;
                }
            }

            this.AutoScroll = false;
            Int32 style = GetWindowLong(mdiClient.Handle, GWL_EXSTYLE);
            // XOR flips the client-edge bit, which removes the sunken 3D border of the MDI area
            // when the bit is set.
            style ^= WS_EX_CLIENTEDGE;
            SetWindowLong(mdiClient.Handle, GWL_EXSTYLE, style);
            mdiClient.GetType().GetMethod("SetStyle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(mdiClient,
                new Object[] { ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true });
            // Background colour for any part of the client that the skin image does not cover.
            mdiClient.BackColor = Color.FromArgb(0xEB, 0xEC, 0xEF);
            mdiClient.Paint += MDIClient_Paint;
            mdiClient.ControlAdded += MDIClient_ControlAdded;
            mdiClient.ControlRemoved += MDIClient_ControlRemoved;

            // The file is written with its schema, so ReadXml rebuilds the columns as well as the
            // rows. Without the file, InitFormLayoutXML builds the columns and creates it.
            if (File.Exists(FORM_LAYOUT_FILE))
            {
                dtFormLayout.ReadXml(FORM_LAYOUT_FILE);
            }
            else
            {
                InitFormLayoutXML();
            }

            // 打开导航图
            bbiNavigator.Down = true;
            // Reuses the menu handler directly, so the navigator opens by the same path as a user
            // click on the checked button.
            barManager1_ItemClick(bbiNavigator, new ItemClickEventArgs(bbiNavigator, null));

            // Without a logged-in user, the status-bar value fields keep their empty designer
            // captions.
            if (PMModules.Censor != null)
            {
                this.bsiUserName.Caption = PMModules.Censor.UserName;
                this.bsiUserAlias.Caption = PMModules.Censor.UserAlias;
                this.bsiLoginTime.Caption = PMModules.Censor.LoginTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Closes every non-navigator child first. The loop stops at the first child that refuses
        /// to close. If more than one child is left, the main form stays open, so the navigator is
        /// only closed as part of the final shutdown.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form form = GetChildrenForm(FORM_NAV_FLAG);
            //导航图关闭在最后
            foreach (Form child in this.MdiChildren)
            {
                if (!child.Equals(form))
                {
                    child.Close();
                    // Visible after Close means the child cancelled its own closing, so no more
                    // children are closed on this attempt.
                    if (child.Visible)
                    {
                        break;
                    }
                }
            }
            // With only the navigator left (count 1) or no children at all, the close goes ahead.
            if (this.MdiChildren.Length > 1) e.Cancel = true;
        }

        /// <summary>
        /// Builds the empty five-column schema and writes it at once, so the file exists on the
        /// next start.
        /// </summary>
        private void InitFormLayoutXML()
        {
            DataColumn c = new DataColumn("FormTag", typeof(string));
            this.dtFormLayout.Columns.Add(c);
            c = new DataColumn("Left", typeof(int));
            this.dtFormLayout.Columns.Add(c);
            c = new DataColumn("Top", typeof(int));
            this.dtFormLayout.Columns.Add(c);
            c = new DataColumn("Width", typeof(int));
            this.dtFormLayout.Columns.Add(c);
            c = new DataColumn("Height", typeof(int));
            this.dtFormLayout.Columns.Add(c);
            // WriteSchema stores the column types, so Left, Top, Width and Height read back as
            // ints.
            this.dtFormLayout.WriteXml(FORM_LAYOUT_FILE, XmlWriteMode.WriteSchema);
        }

        private void pnlLine_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the client from three parts of bgImage. With clearance 0, a 1016×689 client and a
        /// 200×150 image: height = 539 and width = 816. The image's top 35-px strip is stretched
        /// over 1016×539, the full image is drawn at (0,539), and its rightmost 50-px column is
        /// stretched over (200,539,816,150).
        /// </summary>
        private void MDIClient_Paint(object sender, PaintEventArgs e)
        {
            int clearance = 0;
            int width = mdiClient.ClientSize.Width - clearance * 2 - bgImage.Width;
            int height = mdiClient.ClientSize.Height - clearance * 2 - bgImage.Height;

            Graphics g = e.Graphics;
            // Only the first 35 rows of the image are sampled, so the large upper area shows a
            // stretched band rather than the whole picture.
            g.DrawImage(bgImage, new Rectangle(clearance, clearance, mdiClient.ClientSize.Width - clearance * 2, height), new Rectangle(0, 0, bgImage.Width, 35), GraphicsUnit.Pixel);
            g.DrawImage(bgImage, clearance, height);
            // Starts right after the unscaled copy, so the bottom band runs on to the right edge
            // without a gap.
            g.DrawImage(bgImage, new Rectangle(bgImage.Width + clearance, height, width, bgImage.Height), new Rectangle(bgImage.Width - 50, 0, 50, bgImage.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Runs when ShowForm sets MdiParent, so before Show; the saved position takes effect
        /// because StartPosition is Manual.
        /// </summary>
        private void MDIClient_ControlAdded(object sender, ControlEventArgs e)
        {
            string tag = "";
            if (PMModules.Censor != null) tag += string.Format("U{0}", PMModules.Censor.UserId);
            // Key has the form "U<UserId>_<Name>_<flag>", for example "U5_Orders_Order"; with no
            // Censor the "U" part is left out. Each user therefore keeps separate layouts.
            tag += string.Format("_{0}_{1}", e.Control.Name, e.Control.AccessibleDescription);
            DataRow[] rows = this.dtFormLayout.Select(string.Format("FormTag='{0}'",
                PMModules.ReplaceSquot(tag)));
            if (rows.Length > 0)
            {
                // Saved bounds are skipped while the current child is maximized, because the new
                // child would open maximized too.
                if (this.ActiveMdiChild == null || this.ActiveMdiChild.WindowState != FormWindowState.Maximized)
                {
                    e.Control.SuspendLayout();
                    e.Control.Size = new Size(Convert.ToInt32(rows[0]["Width"]), Convert.ToInt32(rows[0]["Height"]));
                    e.Control.Location = new Point(Convert.ToInt32(rows[0]["Left"]), Convert.ToInt32(rows[0]["Top"]));
                    e.Control.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Saves the child's final bounds under the same key that MDIClient_ControlAdded looks up,
        /// updating the row if it exists and adding one otherwise.
        /// </summary>
        private void MDIClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The navigator's position is set in code on each open, so it is never stored.
            if (e.Control.AccessibleDescription.Equals(FORM_NAV_FLAG)) return;
            string tag = "";
            if (PMModules.Censor != null) tag += string.Format("U{0}", PMModules.Censor.UserId);
            tag += string.Format("_{0}_{1}", e.Control.Name, e.Control.AccessibleDescription);
            DataRow row;
            DataRow[] rows = dtFormLayout.Select(string.Format("FormTag='{0}'",
                PMModules.ReplaceSquot(tag)));
            if (rows.Length > 0) row = rows[0];
            else row = dtFormLayout.NewRow();
            row["FormTag"] = tag;
            row["Left"] = e.Control.Left;
            row["Top"] = e.Control.Top;
            row["Width"] = e.Control.Width;
            row["Height"] = e.Control.Height;
            if (rows.Length == 0) dtFormLayout.Rows.Add(row);
            // The whole table is rewritten on every removal, so the file always matches memory.
            dtFormLayout.WriteXml(FORM_LAYOUT_FILE, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The navigator can be closed from its own window without touching the check button;
        /// opening the System menu puts the button back in step with the forms that are actually
        /// open.
        /// </summary>
        private void mnuSystem_Popup(object sender, EventArgs e)
        {
            Form form = GetChildrenForm(FORM_NAV_FLAG);
            if (bbiNavigator.Down && form == null)
            {
                bbiNavigator.Down = false;
            }
        }
        /// <summary>
        /// 导航处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="modName"></param>
        /// <param name="modId"></param>
        private void NavItemClick(object sender, string modName, ModuleIdEnum modId)
        {
            // Applies the same permission rule as the menu's default branch. When validation is on
            // but no Censor exists, the click is dropped silently.
            if (_itemClick != null)
            {
                if (PMModules.ValidateMainMenuPopedom)
                {
                    if (PMModules.Censor != null)
                    {
                        if (PMModules.Censor.License(modId, ModulePopedomEnum.AllowBrowse))
                        {
                            _itemClick(sender, modName, modId);
                        }
                        else
                        {
                            MessageBox.Show(this, PMModules.Censor.NoPopdomMessage, "警告",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    _itemClick(sender, modName, modId);
                }
            }
        }

        /// <summary>
        /// Dispatches on the item's Name. Module items fall through to the default branch, which
        /// uses the numeric Tag as the module id.
        /// </summary>
        private void barManager1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ModuleIdEnum modId;
            switch (e.Item.Name)
            {
                #region 文件
                case "bbiExit":
                    this.Close();
                    break;
                // bbiNavigator is a check-style button, so its Down state decides between opening
                // a new navigator and closing the existing one.
                case "bbiNavigator":
                    if (bbiNavigator.Down)
                    {
                        Navigator nav = new Navigator();
                        nav.Location = new Point(40, 30);
                        nav.ItemClick = NavItemClick;
                        ShowForm(FORM_NAV_FLAG, nav);
                    }
                    else
                    {
                        CloseForm(FORM_NAV_FLAG);
                    }
                    break;
                #endregion

                #region 系统
                // Options is shown modally rather than as an MDI child, and is checked against the
                // fixed SysOptions id instead of the item's Tag.
                case "bbiOptions":
                    if (PMModules.ValidateMainMenuPopedom)
                    {
                        if (PMModules.Censor != null)
                        {
                            if (PMModules.Censor.License(ModuleIdEnum.SysOptions, ModulePopedomEnum.AllowBrowse))
                            {
                                Options options = new Options();
                                options.ShowDialog(this);
                            }
                            else
                            {
                                MessageBox.Show(this, PMModules.Censor.NoPopdomMessage, "警告",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }                  
                        }
                    }
                    break;
                #endregion

                #region 窗口
                case "bbiCascade":
                    this.LayoutMdi(MdiLayout.Cascade);
                    break;
                #endregion

                #region 帮助
                case "bbiHelp":
                    break;
                // Forwarded with no permission check, as module name "InspectVersion" and the id
                // from Tag 1051.
                case "bbiInspectVersion":
                    if (_itemClick != null && e.Item.Tag != null)
                    {
                        modId = (ModuleIdEnum)Convert.ToInt32(e.Item.Tag);
                        _itemClick(sender, e.Item.Name.Replace("bbi", ""), modId);
                    }
                    break;
                case "bbiSupport":
                    System.Diagnostics.Process.Start("http://www.support.example");
                    break;
                case "bbiAbout":
                    break;
                #endregion

                // Items with no Tag are ignored. For example, bbiCalendar gives (ModuleIdEnum)1013
                // and the name "Calendar". Replace is case-sensitive, so "bbIBreakPlate" is passed
                // on unchanged.
                default:
                    if (_itemClick != null && e.Item.Tag != null)
                    {
                        modId = (ModuleIdEnum)Convert.ToInt32(e.Item.Tag);
                        if (PMModules.ValidateMainMenuPopedom)
                        {
                            if (PMModules.Censor != null)
                            {
                                if (PMModules.Censor.License(modId, ModulePopedomEnum.AllowBrowse))
                                {
                                    _itemClick(sender, e.Item.Name.Replace("bbi", ""), modId);
                                }
                                else
                                {
                                    MessageBox.Show(this, PMModules.Censor.NoPopdomMessage, "警告",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        else
                        {
                            _itemClick(sender, e.Item.Name.Replace("bbi", ""), modId);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="flag">标签</param>
        /// <param name="newForm">窗体</param>
        public void ShowForm(string flag, Form newForm)
        {
            // One instance per flag: if a child with the flag already exists, it is brought to the
            // front and newForm is not shown.
            Form form = GetChildrenForm(flag);
            if (form == null)
            {
                // A fixed-border form cannot sensibly be maximized, so a maximized active child is
                // restored first; otherwise MDI would open the new child maximized as well.
                if (newForm.FormBorderStyle == FormBorderStyle.Fixed3D || newForm.FormBorderStyle == FormBorderStyle.FixedDialog
                    || newForm.FormBorderStyle == FormBorderStyle.FixedSingle || newForm.FormBorderStyle == FormBorderStyle.FixedToolWindow)
                {
                    if (this.ActiveMdiChild != null && this.ActiveMdiChild.WindowState == FormWindowState.Maximized) this.ActiveMdiChild.WindowState = FormWindowState.Normal;
                }
                newForm.Load += MDIChild_Load;
                newForm.FormClosed += MDIChild_FormClosed;
                // Must be set before MdiParent, because assigning MdiParent fires
                // MDIClient_ControlAdded, which builds its layout key from this value.
                newForm.AccessibleDescription = flag;
                // Manual keeps the location set by the caller or by the saved layout, rather than
                // letting Windows choose one.
                newForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                newForm.MdiParent = this;
                newForm.BringToFront();
                newForm.Show();
            }
            else
            {
                form.BringToFront();
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="flag">标签</param>
        public void CloseForm(string flag)
        {
            // Has no effect when no child carries the flag.
            Form form = GetChildrenForm(flag);
            if (form != null) form.Close();
        }

        /// <summary>
        /// Returns the first child whose AccessibleDescription equals the flag, or null. The
        /// comparison is exact and case-sensitive.
        /// </summary>
        public Form GetChildrenForm(string flag)
        {
            foreach (Form form in this.MdiChildren)
            {
                if (form.AccessibleDescription.Equals(flag))
                {
                    return form;
                }
            }
            return null;
        }

        /// <summary>
        /// 打开窗体处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MDIChild_Load(Object sender, EventArgs e)
        {
            // DoEvents lets pending messages run before the animation. The handle check ensures
            // AnimateWindow gets a real window.
            Application.DoEvents();
           
            if (((Form)sender).IsHandleCreated)
            {
                AnimateWindow(((Form)sender).Handle, AWT_STDTIME, AW_CENTER);
            }
        }

        private void MDIChild_Activated(Object sender, EventArgs e)
        {
        }

        private void MDIChild_FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 关闭窗体处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MDIChild_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Plays the collapsing animation with AW_HIDE, but only while the closed form still
            // has a window handle.
            Application.DoEvents();
            if (((Form)sender).IsHandleCreated)
            {
                AnimateWindow(((Form)sender).Handle, AWT_STDTIME, AW_CENTER | AW_HIDE);
            }
        }

        private void bbiDepartment_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
