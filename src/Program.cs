/*
 * Entry point. It initialises PMModules, reads the "ManuManage" connection string and requires a
 * successful Login dialog. It then runs the main form built by PMModules.CreateMainForm, with
 * ItemClick as the menu callback. ItemClick looks up the clicked module in ModuleForms and either
 * reuses the child form already open under the module id's name or creates a new one. ItemClick
 * reads the shared mainForm field, so CreateMainForm must run before any menu click.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("ManuManage.Tests")]

namespace ManuManage
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Assigned by CreateMainForm; ItemClick reads it to find child forms that are already
        /// open.
        /// </summary>
        private static Main mainForm;

        /// <summary>
        /// 本程序中有窗体的模块
        /// </summary>
        private static readonly Dictionary<ModuleIdEnum, Func<Form>> ModuleForms = new Dictionary<ModuleIdEnum, Func<Form>>
        {
            { ModuleIdEnum.ManuRoute, PMModules.CreateManuRouteForm },
            { ModuleIdEnum.ManuPlan, PMModules.CreateManuPlanForm },
            { ModuleIdEnum.ManuSchedule, PMModules.CreateManuScheduleForm },
            { ModuleIdEnum.ManuDisplace, PMModules.CreateManuDisplaceForm },
            { ModuleIdEnum.ManuIncept, PMModules.CreateManuInceptForm },
            { ModuleIdEnum.ProductQc, PMModules.CreateProductQcForm },
            { ModuleIdEnum.UserGrant, PMModules.CreateUserGrantorForm },
            { ModuleIdEnum.ManuTrace, PMModules.CreateManuTraceForm },
            { ModuleIdEnum.CapacityLoad, PMModules.CreateCapacityLoadForm },
            { ModuleIdEnum.PlanDispatch, PMModules.CreatePlanDispatchForm },
            { ModuleIdEnum.PlanTrace, PMModules.CreatePlanTraceForm },
            { ModuleIdEnum.CoatingDispatch, PMModules.CreateCoatingDispatchForm },
            { ModuleIdEnum.LabelPrint, PMModules.CreateWareLabelForm },
            { ModuleIdEnum.Fixture, () => PMModules.CreateSimpleGridDataForm(SimpleGridType.sgtFixture) },
            { ModuleIdEnum.OpticsCraft, () => PMModules.CreateSimpleGridDataForm(SimpleGridType.sgtOpticsCraft) },
            { ModuleIdEnum.FixtureConfigure, () => PMModules.CreateSimpleGridDataForm(SimpleGridType.sgtFixtureConfigure) },
            { ModuleIdEnum.FixtureClass, () => PMModules.CreateSimpleGridDataForm(SimpleGridType.sgtFixtureClass) }
        };

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created, which is why it runs before
            // PMModules and the login form.
            Application.SetCompatibleTextRenderingDefault(false);
            PMModules.Initialize();
            // The config file must contain a connection string named ManuManage; the indexer
            // yields null for a missing name.
            PMModules.DbConnectionString = ConfigurationManager.ConnectionStrings["ManuManage"].ConnectionString;
            PMModules.ValidateMainMenuPopedom = true;
            using (Login login = new Login())
            {
                // Cancelling the login exits without showing the main form. Censor is copied
                // before the using block disposes the login form.
                if (login.ShowDialog() != DialogResult.OK) return;
                PMModules.Censor = login.Censor;
            }
            Application.Run(CreateMainForm());
        }

        /// <summary>
        /// A tests-reachable way to build the main form. The cast requires PMModules.CreateMainForm
        /// to return a Main.
        /// </summary>
        internal static Form CreateMainForm()
        {
            mainForm = (Main)PMModules.CreateMainForm(null, ItemClick);
            return mainForm;
        }

        /// <summary>
        /// 打开模块窗体（每模块一个窗体，已打开则提到前面）；本程序中无窗体的模块不处理
        /// </summary>
        private static void ItemClick(object sender, string modName, ModuleIdEnum modId)
        {
            Func<Form> create;
            // Module ids missing from ModuleForms are ignored. For ids that are present, ?? calls
            // the factory only when no child with that name is open, so clicking ManuPlan twice
            // brings back the same form. The four grid modules share one factory with different
            // SimpleGridType values.
            if (ModuleForms.TryGetValue(modId, out create))
                PMModules.ShowMdiForm(modId.ToString(), mainForm.GetChildrenForm(modId.ToString()) ?? create());
        }
    }
}
