namespace Brarovo.UI.AlcoholTurnover
{
    partial class NewDeclarationDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOkCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelJurPerson;
        private DevExpress.XtraEditors.LabelControl labelJurPerson;
        private System.Windows.Forms.GroupBox groupBoxPeriod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPeriod;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ComboBoxEdit cbxYearQuarter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerYear;
        private Brarovo.UI.Common.PeriodControl periodControl;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.CheckEdit checkEditWriteOffToSales;
        private DevExpress.XtraEditors.ComboBoxEdit rcJurPersons;
        private DevExpress.XtraEditors.ComboBoxEdit edtDeclarationTypes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDeclarationDialog));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelJurPerson = new System.Windows.Forms.TableLayoutPanel();
            this.labelJurPerson = new DevExpress.XtraEditors.LabelControl();
            this.rcJurPersons = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPeriod = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxYearQuarter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerYear = new System.Windows.Forms.DateTimePicker();
            this.periodControl = new Brarovo.UI.Common.PeriodControl();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelOkCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditWriteOffToSales = new DevExpress.XtraEditors.CheckEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.edtDeclarationTypes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelJurPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcJurPersons.Properties)).BeginInit();
            this.groupBoxPeriod.SuspendLayout();
            this.tableLayoutPanelPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxYearQuarter.Properties)).BeginInit();
            this.groupBoxType.SuspendLayout();
            this.flowLayoutPanelOkCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWriteOffToSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeclarationTypes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelJurPerson, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxPeriod, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxType, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelOkCancel, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.checkEditWriteOffToSales, 0, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // tableLayoutPanelJurPerson
            // 
            resources.ApplyResources(this.tableLayoutPanelJurPerson, "tableLayoutPanelJurPerson");
            this.tableLayoutPanelJurPerson.Controls.Add(this.labelJurPerson, 0, 0);
            this.tableLayoutPanelJurPerson.Controls.Add(this.rcJurPersons, 1, 0);
            this.tableLayoutPanelJurPerson.Name = "tableLayoutPanelJurPerson";
            // 
            // labelJurPerson
            // 
            resources.ApplyResources(this.labelJurPerson, "labelJurPerson");
            this.labelJurPerson.Name = "labelJurPerson";
            // 
            // rcJurPersons
            // 
            resources.ApplyResources(this.rcJurPersons, "rcJurPersons");
            this.rcJurPersons.Name = "rcJurPersons";
            this.rcJurPersons.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcJurPersons.Properties.Buttons"))))});
            this.rcJurPersons.EditValueChanged += new System.EventHandler(this.rcJurPersons_EditValueChanged);
            // 
            // groupBoxPeriod
            // 
            resources.ApplyResources(this.groupBoxPeriod, "groupBoxPeriod");
            this.groupBoxPeriod.Controls.Add(this.tableLayoutPanelPeriod);
            this.groupBoxPeriod.Name = "groupBoxPeriod";
            this.groupBoxPeriod.TabStop = false;
            // 
            // tableLayoutPanelPeriod
            // 
            resources.ApplyResources(this.tableLayoutPanelPeriod, "tableLayoutPanelPeriod");
            this.tableLayoutPanelPeriod.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelPeriod.Controls.Add(this.cbxYearQuarter, 1, 0);
            this.tableLayoutPanelPeriod.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanelPeriod.Controls.Add(this.dateTimePickerYear, 3, 0);
            this.tableLayoutPanelPeriod.Controls.Add(this.periodControl, 0, 1);
            this.tableLayoutPanelPeriod.Name = "tableLayoutPanelPeriod";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbxYearQuarter
            // 
            resources.ApplyResources(this.cbxYearQuarter, "cbxYearQuarter");
            this.cbxYearQuarter.Name = "cbxYearQuarter";
            this.cbxYearQuarter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxYearQuarter.Properties.Buttons"))))});
            this.cbxYearQuarter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxYearQuarter.SelectedValueChanged += new System.EventHandler(this.cbxYearQuarter_SelectedValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dateTimePickerYear
            // 
            resources.ApplyResources(this.dateTimePickerYear, "dateTimePickerYear");
            this.dateTimePickerYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerYear.Name = "dateTimePickerYear";
            this.dateTimePickerYear.ShowUpDown = true;
            this.dateTimePickerYear.ValueChanged += new System.EventHandler(this.dateTimePickerYear_ValueChanged);
            // 
            // periodControl
            // 
            resources.ApplyResources(this.periodControl, "periodControl");
            this.tableLayoutPanelPeriod.SetColumnSpan(this.periodControl, 4);
            this.periodControl.CurrentPeriodOnly = false;
            this.periodControl.CustomPeriodsVisible = false;
            this.periodControl.DateFrom = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControl.DateFromEnabled = true;
            this.periodControl.DateFromMaxValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControl.DateFromMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControl.DateTo = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControl.DateToEnabled = true;
            this.periodControl.DateToMaxValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControl.DateToMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControl.Name = "periodControl";
            this.periodControl.PeriodLabelVisible = true;
            this.periodControl.ShowCurrentPeriod = false;
            this.periodControl.ShowTime = false;
            this.periodControl.VerticalLayout = false;
            this.periodControl.PeriodChanged += new Brarovo.UI.Common.PeriodChangedHandler(this.periodControl_PeriodChanged);
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.edtDeclarationTypes);
            resources.ApplyResources(this.groupBoxType, "groupBoxType");
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.TabStop = false;
            // 
            // flowLayoutPanelOkCancel
            // 
            resources.ApplyResources(this.flowLayoutPanelOkCancel, "flowLayoutPanelOkCancel");
            this.flowLayoutPanelOkCancel.Controls.Add(this.btnOK);
            this.flowLayoutPanelOkCancel.Controls.Add(this.btnCancel);
            this.flowLayoutPanelOkCancel.Name = "flowLayoutPanelOkCancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // checkEditWriteOffToSales
            // 
            resources.ApplyResources(this.checkEditWriteOffToSales, "checkEditWriteOffToSales");
            this.checkEditWriteOffToSales.Name = "checkEditWriteOffToSales";
            this.checkEditWriteOffToSales.Properties.Caption = resources.GetString("checkEditWriteOffToSales.Properties.Caption");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 3000;
            // 
            // edtDeclarationTypes
            // 
            resources.ApplyResources(this.edtDeclarationTypes, "edtDeclarationTypes");
            this.edtDeclarationTypes.Name = "edtDeclarationTypes";
            this.edtDeclarationTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtDeclarationTypes.Properties.Buttons"))))});
            this.edtDeclarationTypes.Properties.DisplayFormat.FormatString = "DeclarationName";
            this.edtDeclarationTypes.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.edtDeclarationTypes.Properties.EditFormat.FormatString = "DeclarationName";
            this.edtDeclarationTypes.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.edtDeclarationTypes.Properties.PopupSizeable = true;
            this.edtDeclarationTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edtDeclarationTypes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtDeclarationTypes_MouseDown);
            this.edtDeclarationTypes.MouseLeave += new System.EventHandler(this.edtDeclarationTypes_MouseLeave);
            this.edtDeclarationTypes.MouseHover += new System.EventHandler(this.edtDeclarationTypes_MouseHover);
            // 
            // NewDeclarationDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewDeclarationDialog";
            this.ShowInTaskbar = false;
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelJurPerson.ResumeLayout(false);
            this.tableLayoutPanelJurPerson.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcJurPersons.Properties)).EndInit();
            this.groupBoxPeriod.ResumeLayout(false);
            this.groupBoxPeriod.PerformLayout();
            this.tableLayoutPanelPeriod.ResumeLayout(false);
            this.tableLayoutPanelPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxYearQuarter.Properties)).EndInit();
            this.groupBoxType.ResumeLayout(false);
            this.flowLayoutPanelOkCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWriteOffToSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeclarationTypes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
