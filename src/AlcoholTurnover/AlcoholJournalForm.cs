/*
 * Hosts the journal screen: a button bar above a tabbed report control. Starting a new journal
 * loads data and asks for settings in a modal dialog. It then builds a controller that fills the
 * tabs and shows the report, and the refresh and print actions all go through that controller. The
 * controller and the settings are shared state that exist only after a dialog has been confirmed,
 * and both are replaced each time a new journal is created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.PrintTemplates.Reports;

namespace Brarovo.UI.AlcoholTurnover {

    public class AlcoholJournalForm : XtraUserControl {

        /// <summary>
        /// Assigned only in SetJournalControl, while the refresh and print handlers use it
        /// directly, so those handlers depend on a journal having been set first.
        /// </summary>
        private AlcoholJournalReportController controller;
        /// <summary>
        /// Last confirmed settings, null until the first dialog is confirmed, and handed to the
        /// next dialog when it opens.
        /// </summary>
        private AlcoholJournalSettings settings;

        private IContainer components = null;
        private TableLayoutPanel mainTableLayout;
        private FlowLayoutPanel flowLayoutPanel;
        private SimpleButton buttonNew;
        private SimpleButton buttonRefresh;
        private SimpleButton buttonPrint;
        private TabbedAlcoholDeclarationControl tabbedAlcoholDeclarationControl;
        private SimpleButton buttonPrintAll;

        public AlcoholJournalForm() {
            InitializeComponent();
        }

        /// <summary>
        /// The controller is built first, the tabs are created from its report list, and only then
        /// is the report shown.
        /// </summary>
        private void SetJournalControl(AlcoholJournalSettings settingsToSet) {
            tabbedAlcoholDeclarationControl.Visible = true;

            controller = new AlcoholJournalReportController(this, settingsToSet);

            tabbedAlcoholDeclarationControl.CreateTabs(controller.AlcoholJournalReportlList);

            controller.ShowAlcoholJournalReport();

            buttonPrint.Enabled = true;
            buttonPrintAll.Enabled = true;
            buttonRefresh.Enabled = true;
            // Overrides the line above, so print-all stays enabled only when IsMultipleReports is
            // true.
            buttonPrintAll.Enabled = controller.IsMultipleReports;
        }

        public void ShowNewJournalDialog() {
            AlcoholDataLoader dataLoader = new AlcoholDataLoader();
            dataLoader.Load();

            // Cancelling the dialog leaves the previous settings, controller and tabs untouched;
            // only OK replaces them.
            using (var newJournalForm = new NewJournalForm(settings)) {
                if (newJournalForm.ShowDialog(MainFormInstance.MainForm) == DialogResult.OK) {
                    settings = newJournalForm.GetSettings();
                    SetJournalControl(settings);

                    TabManager.INSTANCE.SetCurrentTabCaption(string.Format(Resources.AlcoholJournalReportTitle, settings.DateFrom.Date, settings.DateTo));
                }
            }
        }

        private void buttonNew_Click(object sender, EventArgs e) {
            ShowNewJournalDialog();
        }

        private void buttonRefresh_Click(object sender, EventArgs e) {
            controller.ShowAlcoholJournalReport();
        }

        private void buttonPrint_Click(object sender, EventArgs e) {
            // Null when no tab is active, and in that case nothing is printed.
            AlcoholJournalReport alcoholJournalReport = tabbedAlcoholDeclarationControl.GetActiveControl();

            if (alcoholJournalReport != null)
                controller.PrintReport(alcoholJournalReport);
        }

        private void buttonPrintAll_Click(object sender, EventArgs e) {
            controller.PrintReports();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlcoholJournalForm));
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonNew = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPrint = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPrintAll = new DevExpress.XtraEditors.SimpleButton();
            this.tabbedAlcoholDeclarationControl = new Brarovo.UI.AlcoholTurnover.TabbedAlcoholDeclarationControl();
            this.mainTableLayout.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            resources.ApplyResources(this.mainTableLayout, "mainTableLayout");
            this.mainTableLayout.Controls.Add(this.flowLayoutPanel, 0, 0);
            this.mainTableLayout.Controls.Add(this.tabbedAlcoholDeclarationControl, 0, 1);
            this.mainTableLayout.Name = "mainTableLayout";
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.buttonNew);
            this.flowLayoutPanel.Controls.Add(this.buttonRefresh);
            this.flowLayoutPanel.Controls.Add(this.buttonPrint);
            this.flowLayoutPanel.Controls.Add(this.buttonPrintAll);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonPrintAll
            // 
            resources.ApplyResources(this.buttonPrintAll, "buttonPrintAll");
            this.buttonPrintAll.Name = "buttonPrintAll";
            this.buttonPrintAll.Click += new System.EventHandler(this.buttonPrintAll_Click);
            // 
            // tabbedAlcoholDeclarationControl
            // 
            resources.ApplyResources(this.tabbedAlcoholDeclarationControl, "tabbedAlcoholDeclarationControl");
            this.tabbedAlcoholDeclarationControl.Name = "tabbedAlcoholDeclarationControl";
            // 
            // AlcoholJournalForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "AlcoholJournalForm";
            this.mainTableLayout.ResumeLayout(false);
            this.mainTableLayout.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
