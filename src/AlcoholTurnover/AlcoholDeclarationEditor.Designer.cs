namespace Brarovo.UI.AlcoholTurnover
{
    partial class AlcoholDeclarationEditor
    {
        private System.ComponentModel.IContainer components;
        private Brarovo.Framework.UI.Common.ActiveButton btnFormByStoreDocs;
        private DevExpress.XtraEditors.SimpleButton btnRequisitesEdit;
        private DevExpress.XtraEditors.SimpleButton btnExportToXml;
        private DevExpress.XtraEditors.SimpleButton btnPrintStronAlcDec;
        private System.Windows.Forms.TableLayoutPanel mainTableLayout;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.RadioGroup rgrCorrectionOrOriginal;
        private DevExpress.XtraEditors.SpinEdit edtCorrectionNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarManager barManagerActions;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExporTurnover;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCounteragentExport;
        private DevExpress.XtraBars.PopupMenu popupDeclarantMenu;
        private DevExpress.XtraEditors.DropDownButton ddbDeclarantMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoad;
        private DevExpress.XtraEditors.DropDownButton dropDownButtonAction;
        private DevExpress.XtraBars.PopupMenu popupMenuAction;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoadInitBalance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlcoholDeclarationEditor));
            this.btnExportToXml = new DevExpress.XtraEditors.SimpleButton();
            this.btnRequisitesEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnFormByStoreDocs = new Brarovo.Framework.UI.Common.ActiveButton();
            this.btnPrintStronAlcDec = new DevExpress.XtraEditors.SimpleButton();
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dropDownButtonAction = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuAction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoad = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoadInitBalance = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerActions = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemExporTurnover = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCounteragentExport = new DevExpress.XtraBars.BarButtonItem();
            this.ddbDeclarantMenu = new DevExpress.XtraEditors.DropDownButton();
            this.popupDeclarantMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rgrCorrectionOrOriginal = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edtCorrectionNumber = new DevExpress.XtraEditors.SpinEdit();
            this.mainTableLayout.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDeclarantMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrCorrectionOrOriginal.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCorrectionNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExportToXml
            // 
            resources.ApplyResources(this.btnExportToXml, "btnExportToXml");
            this.btnExportToXml.Name = "btnExportToXml";
            this.btnExportToXml.Click += new System.EventHandler(this.btnExportToXml_Click);
            // 
            // btnRequisitesEdit
            // 
            resources.ApplyResources(this.btnRequisitesEdit, "btnRequisitesEdit");
            this.btnRequisitesEdit.Name = "btnRequisitesEdit";
            this.btnRequisitesEdit.Click += new System.EventHandler(this.btnRequisitesEdit_Click);
            // 
            // btnFormByStoreDocs
            // 
            resources.ApplyResources(this.btnFormByStoreDocs, "btnFormByStoreDocs");
            this.btnFormByStoreDocs.Name = "btnFormByStoreDocs";
            this.btnFormByStoreDocs.SubscribedControls = null;
            this.btnFormByStoreDocs.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Default;
            this.btnFormByStoreDocs.Click += new System.EventHandler(this.btnFormByStoreDocs_Click);
            // 
            // btnPrintStronAlcDec
            // 
            resources.ApplyResources(this.btnPrintStronAlcDec, "btnPrintStronAlcDec");
            this.btnPrintStronAlcDec.Name = "btnPrintStronAlcDec";
            this.btnPrintStronAlcDec.Click += new System.EventHandler(this.btnPrintStronAlcDec_Click);
            // 
            // mainTableLayout
            // 
            resources.ApplyResources(this.mainTableLayout, "mainTableLayout");
            this.mainTableLayout.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.dropDownButtonAction);
            this.flowLayoutPanel1.Controls.Add(this.btnFormByStoreDocs);
            this.flowLayoutPanel1.Controls.Add(this.btnRequisitesEdit);
            this.flowLayoutPanel1.Controls.Add(this.ddbDeclarantMenu);
            this.flowLayoutPanel1.Controls.Add(this.btnExportToXml);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintStronAlcDec);
            this.flowLayoutPanel1.Controls.Add(this.rgrCorrectionOrOriginal);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // dropDownButtonAction
            // 
            this.dropDownButtonAction.Appearance.Image = Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.Down;
            this.dropDownButtonAction.Appearance.Options.UseImage = true;
            this.dropDownButtonAction.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButtonAction.DropDownControl = this.popupMenuAction;
            this.dropDownButtonAction.Image = Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.Down;
            this.dropDownButtonAction.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.dropDownButtonAction, "dropDownButtonAction");
            this.dropDownButtonAction.Name = "dropDownButtonAction";
            // 
            // popupMenuAction
            // 
            this.popupMenuAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLoad),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLoadInitBalance)});
            this.popupMenuAction.Manager = this.barManagerActions;
            this.popupMenuAction.Name = "popupMenuAction";
            // 
            // barButtonItemNew
            // 
            resources.ApplyResources(this.barButtonItemNew, "barButtonItemNew");
            this.barButtonItemNew.Id = 14;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // barButtonItemSave
            // 
            resources.ApplyResources(this.barButtonItemSave, "barButtonItemSave");
            this.barButtonItemSave.Enabled = false;
            this.barButtonItemSave.Id = 12;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemLoad
            // 
            resources.ApplyResources(this.barButtonItemLoad, "barButtonItemLoad");
            this.barButtonItemLoad.Id = 13;
            this.barButtonItemLoad.Name = "barButtonItemLoad";
            this.barButtonItemLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLoad_ItemClick);
            // 
            // barButtonItemLoadInitBalance
            // 
            resources.ApplyResources(this.barButtonItemLoadInitBalance, "barButtonItemLoadInitBalance");
            this.barButtonItemLoadInitBalance.Enabled = false;
            this.barButtonItemLoadInitBalance.Id = 15;
            this.barButtonItemLoadInitBalance.Name = "barButtonItemLoadInitBalance";
            this.barButtonItemLoadInitBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLoadInitBalance_ItemClick);
            // 
            // barManagerActions
            // 
            this.barManagerActions.DockControls.Add(this.barDockControlTop);
            this.barManagerActions.DockControls.Add(this.barDockControlBottom);
            this.barManagerActions.DockControls.Add(this.barDockControlLeft);
            this.barManagerActions.DockControls.Add(this.barDockControlRight);
            this.barManagerActions.Form = this;
            this.barManagerActions.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemExporTurnover,
            this.barButtonItemCounteragentExport,
            this.barButtonItemSave,
            this.barButtonItemLoad,
            this.barButtonItemNew,
            this.barButtonItemLoadInitBalance});
            this.barManagerActions.MaxItemId = 16;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItemExporTurnover
            // 
            resources.ApplyResources(this.barButtonItemExporTurnover, "barButtonItemExporTurnover");
            this.barButtonItemExporTurnover.Id = 9;
            this.barButtonItemExporTurnover.Name = "barButtonItemExporTurnover";
            this.barButtonItemExporTurnover.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExporTurnover_ItemClick);
            // 
            // barButtonItemCounteragentExport
            // 
            resources.ApplyResources(this.barButtonItemCounteragentExport, "barButtonItemCounteragentExport");
            this.barButtonItemCounteragentExport.Id = 11;
            this.barButtonItemCounteragentExport.Name = "barButtonItemCounteragentExport";
            this.barButtonItemCounteragentExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCounteragentExport_ItemClick);
            // 
            // ddbDeclarantMenu
            // 
            this.ddbDeclarantMenu.Appearance.Image = Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.Down;
            this.ddbDeclarantMenu.Appearance.Options.UseImage = true;
            this.ddbDeclarantMenu.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbDeclarantMenu.DropDownControl = this.popupDeclarantMenu;
            resources.ApplyResources(this.ddbDeclarantMenu, "ddbDeclarantMenu");
            this.ddbDeclarantMenu.Image = Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.Down;
            this.ddbDeclarantMenu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.ddbDeclarantMenu.Name = "ddbDeclarantMenu";
            // 
            // popupDeclarantMenu
            // 
            this.popupDeclarantMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExporTurnover),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCounteragentExport)});
            this.popupDeclarantMenu.Manager = this.barManagerActions;
            this.popupDeclarantMenu.Name = "popupDeclarantMenu";
            // 
            // rgrCorrectionOrOriginal
            // 
            resources.ApplyResources(this.rgrCorrectionOrOriginal, "rgrCorrectionOrOriginal");
            this.rgrCorrectionOrOriginal.Name = "rgrCorrectionOrOriginal";
            this.rgrCorrectionOrOriginal.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgrCorrectionOrOriginal.Properties.Items"), resources.GetString("rgrCorrectionOrOriginal.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgrCorrectionOrOriginal.Properties.Items2"), resources.GetString("rgrCorrectionOrOriginal.Properties.Items3"))});
            this.rgrCorrectionOrOriginal.EditValueChanged += new System.EventHandler(this.rgrCorrectionOrOriginal_EditValueChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.edtCorrectionNumber, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // edtCorrectionNumber
            // 
            resources.ApplyResources(this.edtCorrectionNumber, "edtCorrectionNumber");
            this.edtCorrectionNumber.Name = "edtCorrectionNumber";
            this.edtCorrectionNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCorrectionNumber.Properties.DisplayFormat.FormatString = "n0";
            this.edtCorrectionNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtCorrectionNumber.Properties.EditFormat.FormatString = "n0";
            this.edtCorrectionNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtCorrectionNumber.Properties.IsFloatValue = false;
            this.edtCorrectionNumber.Properties.Mask.EditMask = resources.GetString("edtCorrectionNumber.Properties.Mask.EditMask");
            this.edtCorrectionNumber.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.edtCorrectionNumber.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AlcoholDeclarationEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayout);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AlcoholDeclarationEditor";
            this.mainTableLayout.ResumeLayout(false);
            this.mainTableLayout.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDeclarantMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrCorrectionOrOriginal.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCorrectionNumber.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
