namespace Brarovo.UI.AlcoholTurnover
{
    partial class NewJournalForm
    {
        private System.ComponentModel.IContainer components = null;
        private Brarovo.UI.Common.PeriodControl periodControl;
        private DevExpress.XtraEditors.LabelControl labelOrganizations;
        private System.Windows.Forms.CheckedListBox checkedListOrganizations;
        private DevExpress.XtraEditors.LabelControl labelActs;
        private System.Windows.Forms.CheckedListBox checkedListActs;
        private DevExpress.XtraEditors.LabelControl labelFirstItemNumber;
        private System.Windows.Forms.NumericUpDown spinFirstItemNumber;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewJournalForm));
            this.periodControl = new Brarovo.UI.Common.PeriodControl();
            this.labelOrganizations = new DevExpress.XtraEditors.LabelControl();
            this.checkedListOrganizations = new System.Windows.Forms.CheckedListBox();
            this.labelActs = new DevExpress.XtraEditors.LabelControl();
            this.checkedListActs = new System.Windows.Forms.CheckedListBox();
            this.labelFirstItemNumber = new DevExpress.XtraEditors.LabelControl();
            this.spinFirstItemNumber = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinFirstItemNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // periodControl
            // 
            resources.ApplyResources(this.periodControl, "periodControl");
            this.periodControl.Name = "periodControl";
            this.periodControl.PeriodLabelVisible = true;
            this.periodControl.ShowTime = false;
            this.periodControl.PeriodChanged += new Brarovo.UI.Common.PeriodChangedHandler(this.periodControl_PeriodChanged);
            // 
            // labelOrganizations
            // 
            resources.ApplyResources(this.labelOrganizations, "labelOrganizations");
            this.labelOrganizations.Name = "labelOrganizations";
            // 
            // checkedListOrganizations
            // 
            resources.ApplyResources(this.checkedListOrganizations, "checkedListOrganizations");
            this.checkedListOrganizations.CheckOnClick = true;
            this.checkedListOrganizations.Name = "checkedListOrganizations";
            this.checkedListOrganizations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListOrganizations_ItemCheck);
            // 
            // labelActs
            // 
            resources.ApplyResources(this.labelActs, "labelActs");
            this.labelActs.Name = "labelActs";
            // 
            // checkedListActs
            // 
            resources.ApplyResources(this.checkedListActs, "checkedListActs");
            this.checkedListActs.CheckOnClick = true;
            this.checkedListActs.Name = "checkedListActs";
            // 
            // labelFirstItemNumber
            // 
            resources.ApplyResources(this.labelFirstItemNumber, "labelFirstItemNumber");
            this.labelFirstItemNumber.Name = "labelFirstItemNumber";
            // 
            // spinFirstItemNumber
            // 
            resources.ApplyResources(this.spinFirstItemNumber, "spinFirstItemNumber");
            this.spinFirstItemNumber.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.spinFirstItemNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinFirstItemNumber.Name = "spinFirstItemNumber";
            this.spinFirstItemNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            // NewJournalForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.periodControl);
            this.Controls.Add(this.labelOrganizations);
            this.Controls.Add(this.checkedListOrganizations);
            this.Controls.Add(this.labelActs);
            this.Controls.Add(this.checkedListActs);
            this.Controls.Add(this.labelFirstItemNumber);
            this.Controls.Add(this.spinFirstItemNumber);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewJournalForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.spinFirstItemNumber)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
