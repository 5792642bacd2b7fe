/*
 * Holds application-wide static state and helpers for a Windows Forms program built on DevExpress
 * controls. Initialize registers skins and installs the localizers once at startup. CreateMainForm
 * stores the main window that ShowMdiForm, CloseMdiForm and OpenWorksheetInfo later route through;
 * until it has run, the MDI calls do nothing and the worksheet window falls back to the caller's
 * form as owner. The Create methods build module forms, and a few of them fill properties from
 * their arguments or from the current Censor. Setting DbConnectionString also derives a second
 * connection string, and the other helpers format text, rewrite error messages, escape quotes and
 * join distinct column values.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;

namespace ManuManage
{
    public class PMModules
    {
        /// <summary>
        /// Set only by CreateMainForm. While it is null, MDI requests are dropped and the worksheet
        /// window is owned by the calling form.
        /// </summary>
        private static Main mainForm;
        /// <summary>
        /// A single worksheet window is shared by all callers and reused across calls. It is
        /// recreated only when it is null or has been disposed.
        /// </summary>
        private static WorksheetInfo workSheetInfoForm;
        private static string dbConnectionString = "";
        /// <summary>
        /// Derived each time DbConnectionString is set. It stays empty until then, and also when an
        /// empty string is set.
        /// </summary>
        private static string dbConnectionString2 = "";
        private static bool validateMainMenuPopedom;
        private static UserCensor censor;
        private static SysOptions options;
        private static string appTitle = "福晶生产管理系统";

        public static readonly Color COR_WC_DI = Color.FromArgb(227, 230, 232);
        public static readonly Color COR_WC_QC = Color.FromArgb(233, 238, 238);
        /// <summary>
        /// Color.Empty means no colour is assigned, unlike the fixed RGB values around it.
        /// </summary>
        public static readonly Color COR_WC_CM = Color.Empty;
        public static readonly Color COR_EDITED_COL = Color.Orange;
        public static readonly Color COR_HILITE_COL = Color.LightSalmon;
        public static readonly Color COR_FAVORITE_ROW = Color.FromArgb(250, 208, 174);

        public static string DbConnectionString
        {
            set
            {
                dbConnectionString = value;

                // Keeps only the Data Source and Initial Catalog values and forces integrated
                // security. For example, "Data Source=srv;Initial Catalog=db;User ID=u;Password=p"
                // becomes "Data Source=srv;Initial Catalog=db;Persist Security
                // Info=True;Integrated Security=True".
                StringBuilder sb = new StringBuilder();
                if (dbConnectionString.Length > 0)
                {
                    // 12 is the length of "Data Source=", so the value starts at p1 + 12. It runs
                    // to the next semicolon, or to the end of the string when this key comes last.
                    // The search ignores case, but the rebuilt key is always written in this
                    // casing.
                    int p1 = dbConnectionString.IndexOf("Data Source=", StringComparison.OrdinalIgnoreCase);
                    int p2 = dbConnectionString.IndexOf(";", p1 + 12);
                    if (p2 < 0) p2 = dbConnectionString.Length;
                    sb.Append("Data Source=" + dbConnectionString.Substring(p1 + 12, p2 - p1 - 12) + ";");

                    // Same extraction for "Initial Catalog=", whose length is 16.
                    p1 = dbConnectionString.IndexOf("Initial Catalog=", StringComparison.OrdinalIgnoreCase);
                    p2 = dbConnectionString.IndexOf(";", p1 + 16);
                    if (p2 < 0) p2 = dbConnectionString.Length;
                    sb.Append("Initial Catalog=" + dbConnectionString.Substring(p1 + 16, p2 - p1 - 16) + ";");

                    sb.Append("Persist Security Info=True;Integrated Security=True");
                }
                dbConnectionString2 = sb.ToString();
            }
            get
            {
                return dbConnectionString;
            }
        }
        public static string DbConnectionString2
        {
            get
            {
                return dbConnectionString2;
            }
        }

        public static bool ValidateMainMenuPopedom
        {
            get { return validateMainMenuPopedom; }
            set { validateMainMenuPopedom = value; }
        }

        public static UserCensor Censor
        {
            get { return censor; }
            set { censor = value; }
        }

        public static SysOptions Options
        {
            get { return options; }
            set { options = value; }
        }

        public static string AppTitle
        {
            get { return appTitle; }
            set { appTitle = value; }
        }

        public static void Initialize()
        {
            BonusSkins.Register();
            OfficeSkins.Register();
            SkinManager.EnableFormSkins();
            SkinManager.EnableMdiFormSkins();
            SkinManager.EnableFormSkinsIfNotVista();

            // Replaces the editor, grid, vertical grid and print preview localizers globally with
            // the LocalizationCHS classes.
            DevExpress.XtraEditors.Controls.Localizer.Active = new LocalizationCHS.DevExpressXtraEditorsLocalizationCHS();
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new LocalizationCHS.DevExpressXtraGridLocalizationCHS();
            DevExpress.XtraVerticalGrid.Localization.VGridLocalizer.Active = new LocalizationCHS.DevExpressXtraVerticalGridLocalizationCHS();
            DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = new LocalizationCHS.DevExpressXtraPreviewLocalizationCHS();
            using (DefaultLookAndFeel viewLF = new DefaultLookAndFeel())
            {
                viewLF.LookAndFeel.SkinName = "DevExpress Style";
            }
        }

        public static void OpenWorksheetInfo(Form owner, string wsno)
        {
            // Once the main form exists, it owns the worksheet window instead of whichever module
            // form asked for it.
            Form infoOwner = mainForm == null ? owner : mainForm;
            // A closed window has been disposed, so a new one is created here. A hidden but live
            // window is re-owned and shown again below, and a window that is already visible is
            // left as it is.
            if (workSheetInfoForm == null || workSheetInfoForm.IsDisposed)
            {
                workSheetInfoForm = new WorksheetInfo();
                workSheetInfoForm.Show(infoOwner);
            }
            else
            {
                if (!workSheetInfoForm.Visible)
                {
                    workSheetInfoForm.Owner = infoOwner;
                    workSheetInfoForm.Show();
                    workSheetInfoForm.Activate();
                }
            }
            // The caption uses the calling form's text even when the main form is the owner.
            workSheetInfoForm.Text = string.Format("加工单 - {0}", owner.Text);
            // An empty number only brings the window up and loads nothing.
            if (wsno.Length > 0) workSheetInfoForm.LoadWorksheet(wsno);
        }

        public static void CloseWorksheetInfo(Form owner)
        {
            // Closes the shared window only while it is still alive; otherwise the call does
            // nothing.
            if (workSheetInfoForm != null && !workSheetInfoForm.IsDisposed) workSheetInfoForm.Close();
        }

        public static void ShowMdiForm(string flag, Form newForm)
        {
            // Without a main form the request is dropped, so newForm is not shown.
            if (mainForm != null) mainForm.ShowForm(flag, newForm);
        }

        public static void CloseMdiForm(string flag)
        {
            if (mainForm != null) mainForm.CloseForm(flag);
        }

        public static Form CreateMainForm(MainFormPrepareProcessEventHandler prepareProcess, MainMenuItemClickEventHandler mainMenuItemClick)
        {
            // Replaces any earlier main form reference. The handlers and title are attached before
            // the form is returned for display.
            mainForm = new Main();
            mainForm.PrepareProcess = prepareProcess;
            mainForm.ItemClick = mainMenuItemClick;
            mainForm.Text = appTitle;
            // Options are loaded only when none were assigned beforehand, so a caller can supply
            // its own SysOptions before this call.
            if (Options == null)
            {
                Options = new SysOptions();
                Options.LoadData();
            }
            return mainForm;
        }

        public static Form CreateNavigatorForm(NavigationItemClickEventHandler navItemClick)
        {
            Navigator naviForm = new Navigator();
            naviForm.ItemClick = navItemClick;
            return naviForm;
        }

        public static Form CreateManuRouteForm()
        {
            return new ManuRoute();
        }

        public static Form CreateManuPlanForm()
        {
            // With no Censor the plan form gets an empty stamper; otherwise it gets the censor's
            // UserAlias.
            if (Censor == null)
            {
                ManuPlan form = new ManuPlan();
                form.Stamper = "";
                return form;
            }
            else
            {
                ManuPlan form = new ManuPlan();
                form.Stamper = Censor.UserAlias;
                return form;
            }
        }

        public static Form CreateManuScheduleForm()
        {
            return new ManuSchedule();
        }

        public static Form CreatePlanTraceForm()
        {
            return new PlanTrace();
        }

        public static Form CreateManuTraceForm()
        {
            return new ManuTrace();
        }

        public static Form CreateCapacityLoadForm()
        {
            return new CapacityLoad();
        }

        public static Form CreateCapacityLoadExForm()
        {
            return new CapacityLoadEx();
        }

        /// <summary>
        /// Same form as the parameterless overload, with WcCodes, BeginDate and EndDate set before
        /// it is returned.
        /// </summary>
        public static Form CreateCapacityLoadExForm(string[] wcCodes, DateTime beginDate, DateTime endDate)
        {
            CapacityLoadEx form = new CapacityLoadEx();
            form.WcCodes = wcCodes;
            form.BeginDate = beginDate;
            form.EndDate = endDate;
            return form;
        }

        public static Form CreateUserGrantorForm()
        {
            return new UserGrantor();
        }

        public static Form CreateCoatingDispatchForm()
        {
            return new CoatingDispatch();
        }

        public static Form CreatePlanDispatchForm()
        {
            return new PlanDispatch();
        }

        public static Form CreateWareLabelForm()
        {
            return new WareLabel();
        }

        public static Form CreateManuDisplaceForm()
        {
            return new ManuDisplace();
        }

        public static Form CreateManuInceptForm()
        {
            return new ManuIncept();
        }

        public static Form CreateSimpleGridDataForm(SimpleGridType formType)
        {
            SimpleGridData form = new SimpleGridData();
            form.FormType = formType;
            return form;
        }

        public static Form CreateProductQcForm()
        {
            return new ProductQc();
        }

        /// <summary>
        /// Trims only a grid column's display format. The TextEdit overload below also trims the
        /// edit format, so the value is trimmed while it is being edited too.
        /// </summary>
        public static void TextTrimFormatter(GridColumn colEdit)
        {
            colEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colEdit.DisplayFormat.FormatString = "TrimSpace";
            colEdit.DisplayFormat.Format = new TextToTrimFormatter();
        }

        public static void TextTrimFormatter(TextEdit txtEdit)
        {
            txtEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtEdit.Properties.DisplayFormat.FormatString = "TrimSpace";
            txtEdit.Properties.DisplayFormat.Format = new TextToTrimFormatter();
            txtEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtEdit.Properties.EditFormat.FormatString = "TrimSpace";
            txtEdit.Properties.EditFormat.Format = new TextToTrimFormatter();
        }

        public static void ProcessRowExceptionErrorText(BaseView vw, ref StringBuilder errorText)
        {
            // With no data source the error text is left unchanged.
            if (vw.DataSource != null)
            {
                DataTable table;
                // The data source must be either a DataView, whose underlying table is used, or a
                // DataTable; any other type fails the cast.
                if (vw.DataSource is DataView) table = ((DataView)vw.DataSource).Table;
                else table = (DataTable)vw.DataSource;
                // Each column name found anywhere in the message is swapped for its caption. For
                // example, a column Qty with caption Quantity turns "Column 'Qty' does not allow
                // nulls" into "Column 'Quantity' does not allow nulls".
                foreach (DataColumn dc in table.Columns)
                    errorText.Replace(dc.ColumnName, dc.Caption);
            }
        }

        public static string ReplaceSquot(string text)
        {
            // Doubles each single quote so the text can sit inside a single-quoted SQL literal;
            // for example, it's becomes it''s. Null and empty input both give "".
            return text == null || text == string.Empty ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Returns each distinct value of fieldName once, in first-seen order, each followed by a
        /// newline. Values are compared by their string form, and an empty table gives "".
        /// </summary>
        public static string FieldValueToStrings(System.Data.DataTable table, string fieldName, bool containDeleted = false)
        {
            string line = "";
            StringBuilder sb = new StringBuilder();
            foreach (System.Data.DataRow row in table.Rows)
            {
                // A deleted row exposes only its original version, so it is read through
                // DataRowVersion.Original when containDeleted is set and skipped otherwise.
                if (row.RowState == System.Data.DataRowState.Deleted)
                {
                    if (containDeleted) line = row[fieldName, System.Data.DataRowVersion.Original] + Environment.NewLine;
                    else continue;
                }
                else line = row[fieldName] + Environment.NewLine;

                // Both sides get a leading newline so only whole lines match. With "BA" already
                // collected, a new "A" is not found in newline+"BA"+newline and is appended,
                // whereas a plain search would find "A"+newline inside "BA"+newline and drop it.
                if ((Environment.NewLine + sb.ToString()).IndexOf(Environment.NewLine + line) == -1)
                {
                    sb.Append(line);
                }
            }
            return sb.ToString();
        }
    }
}
