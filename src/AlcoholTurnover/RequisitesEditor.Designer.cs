namespace Brarovo.UI.AlcoholTurnover
{
		partial class RequisitesEditor
		{
				private System.ComponentModel.IContainer components = null;

				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				#region Windows Form Designer generated code

				private void InitializeComponent()
				{
						this.components = new System.ComponentModel.Container();
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequisitesEditor));
						Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
						Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory2 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
						this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
						this.groupBoxBeerRequesites = new System.Windows.Forms.GroupBox();
						this.tableLayoutPanelBeerRequesites = new System.Windows.Forms.TableLayoutPanel();
						this.labelControlBeerOrgLocationAddress = new DevExpress.XtraEditors.LabelControl();
						this.labelControlBeerOrgBusinessAddress = new DevExpress.XtraEditors.LabelControl();
						this.labelControlPersonLocationAddress = new DevExpress.XtraEditors.LabelControl();
						this.labelControlBeerPersonBusinessAddress = new DevExpress.XtraEditors.LabelControl();
						this.textEditBeerOrgLocationAddress = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
						this.textEditBeerOrgBusinessAddress = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
						this.textEditBeerPersonLocationAddress = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
						this.textEditBeerPersonaBusinessAddress = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
						this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
						this.txtOrgName = new DevExpress.XtraEditors.TextEdit();
						this.txtPhoneNumber = new DevExpress.XtraEditors.TextEdit();
						this.txtKPP = new DevExpress.XtraEditors.TextEdit();
						this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
						this.txtEMail = new DevExpress.XtraEditors.TextEdit();
						this.txtINN = new DevExpress.XtraEditors.TextEdit();
						this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
						this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
						this.btnOk = new DevExpress.XtraEditors.SimpleButton();
						this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
						this.labelVersion = new DevExpress.XtraEditors.LabelControl();
						this.groupBox2 = new System.Windows.Forms.GroupBox();
						this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
						this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
						this.txtChiefLastName = new DevExpress.XtraEditors.TextEdit();
						this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
						this.txtChiefFirstName = new DevExpress.XtraEditors.TextEdit();
						this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
						this.txtChierMiddleName = new DevExpress.XtraEditors.TextEdit();
						this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
						this.txtAccountantLastName = new DevExpress.XtraEditors.TextEdit();
						this.txtAccountantFirstName = new DevExpress.XtraEditors.TextEdit();
						this.txtAccountantMiddleName = new DevExpress.XtraEditors.TextEdit();
						this.groupBox3 = new System.Windows.Forms.GroupBox();
						this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
						this.brarovoGridLicenses = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
						this.bindingSourceLicenses = new System.Windows.Forms.BindingSource();
						this.gridViewLicenses = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
						this.columnLicenseSeriesAndNumber = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
						this.columnLicenseIssueDate = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
						this.repositoryItemBrarovoDateEdit = new Brarovo.UI.Common.RepositoryItemBrarovoDateEdit();
						this.columnLicenseExpiryDate = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
						this.groupBox1 = new System.Windows.Forms.GroupBox();
						this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
						this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
						this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
						this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
						this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
						this.txtCountryCode = new DevExpress.XtraEditors.TextEdit();
						this.txtDistrict = new DevExpress.XtraEditors.TextEdit();
						this.txtRegionCode = new DevExpress.XtraEditors.TextEdit();
						this.txtInhabitedLocality = new DevExpress.XtraEditors.TextEdit();
						this.txtTown = new DevExpress.XtraEditors.TextEdit();
						this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
						this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
						this.txtPostcode = new DevExpress.XtraEditors.TextEdit();
						this.txtHouse = new DevExpress.XtraEditors.TextEdit();
						this.txtStreet = new DevExpress.XtraEditors.TextEdit();
						this.txtBuilding = new DevExpress.XtraEditors.TextEdit();
						this.txtApartment = new DevExpress.XtraEditors.TextEdit();
						this.txtLetter = new DevExpress.XtraEditors.TextEdit();
						this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
						this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
						this.groupBox4 = new System.Windows.Forms.GroupBox();
						this.gridSaleType = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
						this.gridViewSaleType = new DevExpress.XtraGrid.Views.Grid.GridView();
						this.columnDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
						this.columnSaleType = new DevExpress.XtraGrid.Columns.GridColumn();
						this.comboBoxSaleType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
						this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
						this.scrollableControl = new System.Windows.Forms.ScrollableControl();
						this.tableLayoutPanel1.SuspendLayout();
						this.groupBoxBeerRequesites.SuspendLayout();
						this.tableLayoutPanelBeerRequesites.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerOrgLocationAddress.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerOrgBusinessAddress.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerPersonLocationAddress.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerPersonaBusinessAddress.Properties)).BeginInit();
						this.tableLayoutPanel3.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtOrgName.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).BeginInit();
						this.tableLayoutPanel8.SuspendLayout();
						this.groupBox2.SuspendLayout();
						this.tableLayoutPanel7.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtChiefLastName.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtChiefFirstName.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtChierMiddleName.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtAccountantLastName.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtAccountantFirstName.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtAccountantMiddleName.Properties)).BeginInit();
						this.groupBox3.SuspendLayout();
						this.tableLayoutPanel9.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.brarovoGridLicenses)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.bindingSourceLicenses)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.gridViewLicenses)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.repositoryItemBrarovoDateEdit)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.repositoryItemBrarovoDateEdit.CalendarTimeProperties)).BeginInit();
						this.groupBox1.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
						this.tableLayoutPanel4.SuspendLayout();
						this.tableLayoutPanel5.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtDistrict.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtRegionCode.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtInhabitedLocality.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtTown.Properties)).BeginInit();
						this.tableLayoutPanel6.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtPostcode.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtBuilding.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtApartment.Properties)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtLetter.Properties)).BeginInit();
						this.groupBox4.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.gridSaleType)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.gridViewSaleType)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.comboBoxSaleType)).BeginInit();
						this.scrollableControl.SuspendLayout();
						this.SuspendLayout();
						// 
						// tableLayoutPanel1
						// 
						resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
						this.tableLayoutPanel1.Controls.Add(this.groupBoxBeerRequesites, 0, 3);
						this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
						this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 0, 6);
						this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 4);
						this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 5);
						this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
						this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 2);
						this.tableLayoutPanel1.Name = "tableLayoutPanel1";
						// 
						// groupBoxBeerRequesites
						// 
						resources.ApplyResources(this.groupBoxBeerRequesites, "groupBoxBeerRequesites");
						this.groupBoxBeerRequesites.Controls.Add(this.tableLayoutPanelBeerRequesites);
						this.groupBoxBeerRequesites.Name = "groupBoxBeerRequesites";
						this.groupBoxBeerRequesites.TabStop = false;
						// 
						// tableLayoutPanelBeerRequesites
						// 
						resources.ApplyResources(this.tableLayoutPanelBeerRequesites, "tableLayoutPanelBeerRequesites");
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.labelControlBeerOrgLocationAddress, 0, 0);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.labelControlBeerOrgBusinessAddress, 0, 1);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.labelControlPersonLocationAddress, 0, 2);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.labelControlBeerPersonBusinessAddress, 0, 3);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.textEditBeerOrgLocationAddress, 1, 0);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.textEditBeerOrgBusinessAddress, 1, 1);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.textEditBeerPersonLocationAddress, 1, 2);
						this.tableLayoutPanelBeerRequesites.Controls.Add(this.textEditBeerPersonaBusinessAddress, 1, 3);
						this.tableLayoutPanelBeerRequesites.Name = "tableLayoutPanelBeerRequesites";
						// 
						// labelControlBeerOrgLocationAddress
						// 
						this.labelControlBeerOrgLocationAddress.Appearance.Options.UseTextOptions = true;
						this.labelControlBeerOrgLocationAddress.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
						resources.ApplyResources(this.labelControlBeerOrgLocationAddress, "labelControlBeerOrgLocationAddress");
						this.labelControlBeerOrgLocationAddress.Name = "labelControlBeerOrgLocationAddress";
						// 
						// labelControlBeerOrgBusinessAddress
						// 
						resources.ApplyResources(this.labelControlBeerOrgBusinessAddress, "labelControlBeerOrgBusinessAddress");
						this.labelControlBeerOrgBusinessAddress.Name = "labelControlBeerOrgBusinessAddress";
						// 
						// labelControlPersonLocationAddress
						// 
						resources.ApplyResources(this.labelControlPersonLocationAddress, "labelControlPersonLocationAddress");
						this.labelControlPersonLocationAddress.Name = "labelControlPersonLocationAddress";
						// 
						// labelControlBeerPersonBusinessAddress
						// 
						resources.ApplyResources(this.labelControlBeerPersonBusinessAddress, "labelControlBeerPersonBusinessAddress");
						this.labelControlBeerPersonBusinessAddress.Name = "labelControlBeerPersonBusinessAddress";
						// 
						// textEditBeerOrgLocationAddress
						// 
						this.textEditBeerOrgLocationAddress.DisableValidationOnLostFocus = false;
						resources.ApplyResources(this.textEditBeerOrgLocationAddress, "textEditBeerOrgLocationAddress");
						this.textEditBeerOrgLocationAddress.Name = "textEditBeerOrgLocationAddress";
						this.textEditBeerOrgLocationAddress.Properties.MaxLength = 500;
						// 
						// textEditBeerOrgBusinessAddress
						// 
						this.textEditBeerOrgBusinessAddress.DisableValidationOnLostFocus = false;
						resources.ApplyResources(this.textEditBeerOrgBusinessAddress, "textEditBeerOrgBusinessAddress");
						this.textEditBeerOrgBusinessAddress.Name = "textEditBeerOrgBusinessAddress";
						this.textEditBeerOrgBusinessAddress.Properties.MaxLength = 500;
						// 
						// textEditBeerPersonLocationAddress
						// 
						this.textEditBeerPersonLocationAddress.DisableValidationOnLostFocus = false;
						resources.ApplyResources(this.textEditBeerPersonLocationAddress, "textEditBeerPersonLocationAddress");
						this.textEditBeerPersonLocationAddress.Name = "textEditBeerPersonLocationAddress";
						this.textEditBeerPersonLocationAddress.Properties.MaxLength = 500;
						// 
						// textEditBeerPersonaBusinessAddress
						// 
						this.textEditBeerPersonaBusinessAddress.DisableValidationOnLostFocus = false;
						resources.ApplyResources(this.textEditBeerPersonaBusinessAddress, "textEditBeerPersonaBusinessAddress");
						this.textEditBeerPersonaBusinessAddress.Name = "textEditBeerPersonaBusinessAddress";
						this.textEditBeerPersonaBusinessAddress.Properties.MaxLength = 500;
						// 
						// tableLayoutPanel3
						// 
						resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
						this.tableLayoutPanel3.Controls.Add(this.txtOrgName, 0, 1);
						this.tableLayoutPanel3.Controls.Add(this.txtPhoneNumber, 3, 1);
						this.tableLayoutPanel3.Controls.Add(this.txtKPP, 2, 1);
						this.tableLayoutPanel3.Controls.Add(this.labelControl5, 3, 0);
						this.tableLayoutPanel3.Controls.Add(this.labelControl4, 2, 0);
						this.tableLayoutPanel3.Controls.Add(this.labelControl3, 1, 0);
						this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
						this.tableLayoutPanel3.Controls.Add(this.txtEMail, 4, 1);
						this.tableLayoutPanel3.Controls.Add(this.txtINN, 1, 1);
						this.tableLayoutPanel3.Controls.Add(this.labelControl6, 4, 0);
						this.tableLayoutPanel3.Name = "tableLayoutPanel3";
						// 
						// txtOrgName
						// 
						resources.ApplyResources(this.txtOrgName, "txtOrgName");
						this.txtOrgName.Name = "txtOrgName";
						// 
						// txtPhoneNumber
						// 
						resources.ApplyResources(this.txtPhoneNumber, "txtPhoneNumber");
						this.txtPhoneNumber.Name = "txtPhoneNumber";
						// 
						// txtKPP
						// 
						resources.ApplyResources(this.txtKPP, "txtKPP");
						this.txtKPP.Name = "txtKPP";
						this.txtKPP.Properties.Mask.EditMask = resources.GetString("txtKPP.Properties.Mask.EditMask");
						this.txtKPP.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtKPP.Properties.Mask.MaskType")));
						// 
						// labelControl5
						// 
						resources.ApplyResources(this.labelControl5, "labelControl5");
						this.labelControl5.Name = "labelControl5";
						// 
						// labelControl4
						// 
						resources.ApplyResources(this.labelControl4, "labelControl4");
						this.labelControl4.Name = "labelControl4";
						// 
						// labelControl3
						// 
						resources.ApplyResources(this.labelControl3, "labelControl3");
						this.labelControl3.Name = "labelControl3";
						// 
						// labelControl2
						// 
						resources.ApplyResources(this.labelControl2, "labelControl2");
						this.labelControl2.Name = "labelControl2";
						// 
						// txtEMail
						// 
						resources.ApplyResources(this.txtEMail, "txtEMail");
						this.txtEMail.Name = "txtEMail";
						// 
						// txtINN
						// 
						resources.ApplyResources(this.txtINN, "txtINN");
						this.txtINN.Name = "txtINN";
						this.txtINN.Properties.Mask.EditMask = resources.GetString("txtINN.Properties.Mask.EditMask");
						this.txtINN.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtINN.Properties.Mask.MaskType")));
						// 
						// labelControl6
						// 
						resources.ApplyResources(this.labelControl6, "labelControl6");
						this.labelControl6.Name = "labelControl6";
						// 
						// tableLayoutPanel8
						// 
						resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
						this.tableLayoutPanel8.Controls.Add(this.btnOk, 1, 0);
						this.tableLayoutPanel8.Controls.Add(this.btnCancel, 2, 0);
						this.tableLayoutPanel8.Controls.Add(this.labelVersion, 0, 0);
						this.tableLayoutPanel8.Name = "tableLayoutPanel8";
						// 
						// btnOk
						// 
						resources.ApplyResources(this.btnOk, "btnOk");
						this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
						this.btnOk.Name = "btnOk";
						this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
						// 
						// btnCancel
						// 
						resources.ApplyResources(this.btnCancel, "btnCancel");
						this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
						this.btnCancel.Name = "btnCancel";
						// 
						// labelVersion
						// 
						resources.ApplyResources(this.labelVersion, "labelVersion");
						this.labelVersion.Name = "labelVersion";
						// 
						// groupBox2
						// 
						resources.ApplyResources(this.groupBox2, "groupBox2");
						this.groupBox2.Controls.Add(this.tableLayoutPanel7);
						this.groupBox2.Name = "groupBox2";
						this.groupBox2.TabStop = false;
						// 
						// tableLayoutPanel7
						// 
						resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
						this.tableLayoutPanel7.Controls.Add(this.labelControl18, 0, 0);
						this.tableLayoutPanel7.Controls.Add(this.labelControl19, 3, 0);
						this.tableLayoutPanel7.Controls.Add(this.labelControl21, 1, 2);
						this.tableLayoutPanel7.Controls.Add(this.txtChiefLastName, 2, 1);
						this.tableLayoutPanel7.Controls.Add(this.labelControl20, 1, 1);
						this.tableLayoutPanel7.Controls.Add(this.txtChiefFirstName, 2, 2);
						this.tableLayoutPanel7.Controls.Add(this.labelControl22, 1, 3);
						this.tableLayoutPanel7.Controls.Add(this.txtChierMiddleName, 2, 3);
						this.tableLayoutPanel7.Controls.Add(this.labelControl23, 4, 1);
						this.tableLayoutPanel7.Controls.Add(this.labelControl24, 4, 2);
						this.tableLayoutPanel7.Controls.Add(this.labelControl25, 4, 3);
						this.tableLayoutPanel7.Controls.Add(this.txtAccountantLastName, 5, 1);
						this.tableLayoutPanel7.Controls.Add(this.txtAccountantFirstName, 5, 2);
						this.tableLayoutPanel7.Controls.Add(this.txtAccountantMiddleName, 5, 3);
						this.tableLayoutPanel7.Name = "tableLayoutPanel7";
						// 
						// labelControl18
						// 
						resources.ApplyResources(this.labelControl18, "labelControl18");
						this.tableLayoutPanel7.SetColumnSpan(this.labelControl18, 2);
						this.labelControl18.Name = "labelControl18";
						// 
						// labelControl19
						// 
						resources.ApplyResources(this.labelControl19, "labelControl19");
						this.tableLayoutPanel7.SetColumnSpan(this.labelControl19, 2);
						this.labelControl19.Name = "labelControl19";
						// 
						// labelControl21
						// 
						resources.ApplyResources(this.labelControl21, "labelControl21");
						this.labelControl21.Name = "labelControl21";
						// 
						// txtChiefLastName
						// 
						resources.ApplyResources(this.txtChiefLastName, "txtChiefLastName");
						this.txtChiefLastName.Name = "txtChiefLastName";
						// 
						// labelControl20
						// 
						resources.ApplyResources(this.labelControl20, "labelControl20");
						this.labelControl20.Name = "labelControl20";
						// 
						// txtChiefFirstName
						// 
						resources.ApplyResources(this.txtChiefFirstName, "txtChiefFirstName");
						this.txtChiefFirstName.Name = "txtChiefFirstName";
						// 
						// labelControl22
						// 
						resources.ApplyResources(this.labelControl22, "labelControl22");
						this.labelControl22.Name = "labelControl22";
						// 
						// txtChierMiddleName
						// 
						resources.ApplyResources(this.txtChierMiddleName, "txtChierMiddleName");
						this.txtChierMiddleName.Name = "txtChierMiddleName";
						// 
						// labelControl23
						// 
						resources.ApplyResources(this.labelControl23, "labelControl23");
						this.labelControl23.Name = "labelControl23";
						// 
						// labelControl24
						// 
						resources.ApplyResources(this.labelControl24, "labelControl24");
						this.labelControl24.Name = "labelControl24";
						// 
						// labelControl25
						// 
						resources.ApplyResources(this.labelControl25, "labelControl25");
						this.labelControl25.Name = "labelControl25";
						// 
						// txtAccountantLastName
						// 
						resources.ApplyResources(this.txtAccountantLastName, "txtAccountantLastName");
						this.txtAccountantLastName.Name = "txtAccountantLastName";
						// 
						// txtAccountantFirstName
						// 
						resources.ApplyResources(this.txtAccountantFirstName, "txtAccountantFirstName");
						this.txtAccountantFirstName.Name = "txtAccountantFirstName";
						// 
						// txtAccountantMiddleName
						// 
						resources.ApplyResources(this.txtAccountantMiddleName, "txtAccountantMiddleName");
						this.txtAccountantMiddleName.Name = "txtAccountantMiddleName";
						// 
						// groupBox3
						// 
						resources.ApplyResources(this.groupBox3, "groupBox3");
						this.groupBox3.Controls.Add(this.tableLayoutPanel9);
						this.groupBox3.Name = "groupBox3";
						this.groupBox3.TabStop = false;
						// 
						// tableLayoutPanel9
						// 
						resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
						this.tableLayoutPanel9.Controls.Add(this.brarovoGridLicenses, 0, 0);
						this.tableLayoutPanel9.Name = "tableLayoutPanel9";
						// 
						// brarovoGridLicenses
						// 
						this.tableLayoutPanel9.SetColumnSpan(this.brarovoGridLicenses, 4);
						this.brarovoGridLicenses.ColumnsRemovingAvailable = false;
						this.brarovoGridLicenses.DataSource = this.bindingSourceLicenses;
						resources.ApplyResources(this.brarovoGridLicenses, "brarovoGridLicenses");
						this.brarovoGridLicenses.MainView = this.gridViewLicenses;
						this.brarovoGridLicenses.MenuItemsFactory = defaultMenuItemsFactory1;
						this.brarovoGridLicenses.Name = "brarovoGridLicenses";
						this.brarovoGridLicenses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
						this.repositoryItemBrarovoDateEdit});
						this.brarovoGridLicenses.RestoreLayout = true;
						this.brarovoGridLicenses.ShowAddMenuItem = false;
						this.brarovoGridLicenses.ShowClipboardMenu = false;
						this.brarovoGridLicenses.ShowContextMenu = true;
						this.brarovoGridLicenses.ShowDeleteMenuItem = true;
						this.brarovoGridLicenses.ShowEditMenuItem = false;
						this.brarovoGridLicenses.UseMultyColumnSortHelper = false;
						this.brarovoGridLicenses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
						this.gridViewLicenses});
						// 
						// bindingSourceLicenses
						// 
						this.bindingSourceLicenses.DataSource = typeof(LicenseElement);
						// 
						// gridViewLicenses
						// 
						this.gridViewLicenses.AllowCopy = false;
						this.gridViewLicenses.AllowCut = false;
						this.gridViewLicenses.AllowPaste = false;
						this.gridViewLicenses.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.FocusedCell.BackColor")));
						this.gridViewLicenses.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.FocusedCell.ForeColor")));
						this.gridViewLicenses.Appearance.FocusedCell.Options.UseBackColor = true;
						this.gridViewLicenses.Appearance.FocusedCell.Options.UseForeColor = true;
						this.gridViewLicenses.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.FocusedRow.BackColor")));
						this.gridViewLicenses.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.FocusedRow.ForeColor")));
						this.gridViewLicenses.Appearance.FocusedRow.Options.UseBackColor = true;
						this.gridViewLicenses.Appearance.FocusedRow.Options.UseForeColor = true;
						this.gridViewLicenses.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.HideSelectionRow.BackColor")));
						this.gridViewLicenses.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.HideSelectionRow.ForeColor")));
						this.gridViewLicenses.Appearance.HideSelectionRow.Options.UseBackColor = true;
						this.gridViewLicenses.Appearance.HideSelectionRow.Options.UseForeColor = true;
						this.gridViewLicenses.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.HorzLine.BackColor")));
						this.gridViewLicenses.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.HorzLine.ForeColor")));
						this.gridViewLicenses.Appearance.HorzLine.Options.UseBackColor = true;
						this.gridViewLicenses.Appearance.HorzLine.Options.UseForeColor = true;
						this.gridViewLicenses.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.OddRow.BackColor")));
						this.gridViewLicenses.Appearance.OddRow.Options.UseBackColor = true;
						this.gridViewLicenses.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.SelectedRow.BackColor")));
						this.gridViewLicenses.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewLicenses.Appearance.SelectedRow.ForeColor")));
						this.gridViewLicenses.Appearance.SelectedRow.Options.UseBackColor = true;
						this.gridViewLicenses.Appearance.SelectedRow.Options.UseForeColor = true;
						this.gridViewLicenses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
						this.columnLicenseSeriesAndNumber,
						this.columnLicenseIssueDate,
						this.columnLicenseExpiryDate});
						this.gridViewLicenses.ExcelExportGridHeader = null;
						this.gridViewLicenses.GridControl = this.brarovoGridLicenses;
						this.gridViewLicenses.Name = "gridViewLicenses";
						this.gridViewLicenses.OptionsDetail.EnableMasterViewMode = false;
						this.gridViewLicenses.OptionsMenu.EnableColumnMenu = false;
						this.gridViewLicenses.OptionsMenu.EnableFooterMenu = false;
						this.gridViewLicenses.OptionsMenu.EnableGroupPanelMenu = false;
						this.gridViewLicenses.OptionsSelection.EnableAppearanceFocusedCell = false;
						this.gridViewLicenses.OptionsView.EnableAppearanceOddRow = true;
						this.gridViewLicenses.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
						this.gridViewLicenses.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
						this.gridViewLicenses.OptionsView.ShowGroupPanel = false;
						this.gridViewLicenses.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewLicenses_InitNewRow);
						// 
						// columnLicenseSeriesAndNumber
						// 
						this.columnLicenseSeriesAndNumber.AllowCopy = false;
						this.columnLicenseSeriesAndNumber.AllowPaste = false;
						this.columnLicenseSeriesAndNumber.BoundedDataId = null;
						resources.ApplyResources(this.columnLicenseSeriesAndNumber, "columnLicenseSeriesAndNumber");
						this.columnLicenseSeriesAndNumber.FieldName = "SeriesAndNumber";
						this.columnLicenseSeriesAndNumber.Name = "columnLicenseSeriesAndNumber";
						this.columnLicenseSeriesAndNumber.OptionsColumn.AllowMove = false;
						// 
						// columnLicenseIssueDate
						// 
						this.columnLicenseIssueDate.BoundedDataId = "";
						resources.ApplyResources(this.columnLicenseIssueDate, "columnLicenseIssueDate");
						this.columnLicenseIssueDate.ColumnEdit = this.repositoryItemBrarovoDateEdit;
						this.columnLicenseIssueDate.DisplayFormat.FormatString = "d";
						this.columnLicenseIssueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
						this.columnLicenseIssueDate.FieldName = "IssueDate";
						this.columnLicenseIssueDate.Name = "columnLicenseIssueDate";
						this.columnLicenseIssueDate.OptionsColumn.AllowMove = false;
						// 
						// repositoryItemBrarovoDateEdit
						// 
						this.repositoryItemBrarovoDateEdit.AllowNull = true;
						resources.ApplyResources(this.repositoryItemBrarovoDateEdit, "repositoryItemBrarovoDateEdit");
						this.repositoryItemBrarovoDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemBrarovoDateEdit.Buttons"))))});
						this.repositoryItemBrarovoDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
						this.repositoryItemBrarovoDateEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemBrarovoDateEdit.Mask.MaskType")));
						this.repositoryItemBrarovoDateEdit.Name = "repositoryItemBrarovoDateEdit";
						this.repositoryItemBrarovoDateEdit.ShowClearButton = false;
						// 
						// columnLicenseExpiryDate
						// 
						this.columnLicenseExpiryDate.BoundedDataId = null;
						resources.ApplyResources(this.columnLicenseExpiryDate, "columnLicenseExpiryDate");
						this.columnLicenseExpiryDate.ColumnEdit = this.repositoryItemBrarovoDateEdit;
						this.columnLicenseExpiryDate.DisplayFormat.FormatString = "d";
						this.columnLicenseExpiryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
						this.columnLicenseExpiryDate.FieldName = "ExpiryDate";
						this.columnLicenseExpiryDate.Name = "columnLicenseExpiryDate";
						this.columnLicenseExpiryDate.OptionsColumn.AllowMove = false;
						// 
						// groupBox1
						// 
						resources.ApplyResources(this.groupBox1, "groupBox1");
						this.groupBox1.Controls.Add(this.pictureBoxInfo);
						this.groupBox1.Controls.Add(this.labelControlInfo);
						this.groupBox1.Controls.Add(this.labelControl1);
						this.groupBox1.Controls.Add(this.tableLayoutPanel4);
						this.groupBox1.Name = "groupBox1";
						this.groupBox1.TabStop = false;
						// 
						// pictureBoxInfo
						// 
						resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
						this.pictureBoxInfo.Name = "pictureBoxInfo";
						this.pictureBoxInfo.TabStop = false;
						// 
						// labelControlInfo
						// 
						resources.ApplyResources(this.labelControlInfo, "labelControlInfo");
						this.labelControlInfo.Name = "labelControlInfo";
						// 
						// labelControl1
						// 
						resources.ApplyResources(this.labelControl1, "labelControl1");
						this.labelControl1.Name = "labelControl1";
						// 
						// tableLayoutPanel4
						// 
						resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
						this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
						this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 0, 1);
						this.tableLayoutPanel4.Name = "tableLayoutPanel4";
						// 
						// tableLayoutPanel5
						// 
						resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
						this.tableLayoutPanel5.Controls.Add(this.txtCountryCode, 0, 1);
						this.tableLayoutPanel5.Controls.Add(this.txtDistrict, 2, 1);
						this.tableLayoutPanel5.Controls.Add(this.txtRegionCode, 1, 1);
						this.tableLayoutPanel5.Controls.Add(this.txtInhabitedLocality, 4, 1);
						this.tableLayoutPanel5.Controls.Add(this.txtTown, 3, 1);
						this.tableLayoutPanel5.Controls.Add(this.labelControl7, 0, 0);
						this.tableLayoutPanel5.Controls.Add(this.labelControl8, 1, 0);
						this.tableLayoutPanel5.Controls.Add(this.labelControl11, 2, 0);
						this.tableLayoutPanel5.Controls.Add(this.labelControl9, 3, 0);
						this.tableLayoutPanel5.Controls.Add(this.labelControl10, 4, 0);
						this.tableLayoutPanel5.Name = "tableLayoutPanel5";
						// 
						// txtCountryCode
						// 
						resources.ApplyResources(this.txtCountryCode, "txtCountryCode");
						this.txtCountryCode.Name = "txtCountryCode";
						this.txtCountryCode.Properties.DisplayFormat.FormatString = "n0";
						this.txtCountryCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.txtCountryCode.Properties.EditFormat.FormatString = "n0";
						this.txtCountryCode.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.txtCountryCode.Properties.ReadOnly = true;
						// 
						// txtDistrict
						// 
						resources.ApplyResources(this.txtDistrict, "txtDistrict");
						this.txtDistrict.Name = "txtDistrict";
						// 
						// txtRegionCode
						// 
						resources.ApplyResources(this.txtRegionCode, "txtRegionCode");
						this.txtRegionCode.Name = "txtRegionCode";
						this.txtRegionCode.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRegionCode.Properties.Mask.BeepOnError")));
						this.txtRegionCode.Properties.Mask.EditMask = resources.GetString("txtRegionCode.Properties.Mask.EditMask");
						this.txtRegionCode.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRegionCode.Properties.Mask.MaskType")));
						this.txtRegionCode.Properties.MaxLength = 2;
						// 
						// txtInhabitedLocality
						// 
						this.txtInhabitedLocality.AllowDrop = true;
						resources.ApplyResources(this.txtInhabitedLocality, "txtInhabitedLocality");
						this.txtInhabitedLocality.Name = "txtInhabitedLocality";
						// 
						// txtTown
						// 
						resources.ApplyResources(this.txtTown, "txtTown");
						this.txtTown.Name = "txtTown";
						// 
						// labelControl7
						// 
						resources.ApplyResources(this.labelControl7, "labelControl7");
						this.labelControl7.Name = "labelControl7";
						// 
						// labelControl8
						// 
						resources.ApplyResources(this.labelControl8, "labelControl8");
						this.labelControl8.Name = "labelControl8";
						// 
						// labelControl11
						// 
						resources.ApplyResources(this.labelControl11, "labelControl11");
						this.labelControl11.Name = "labelControl11";
						// 
						// labelControl9
						// 
						resources.ApplyResources(this.labelControl9, "labelControl9");
						this.labelControl9.Name = "labelControl9";
						// 
						// labelControl10
						// 
						resources.ApplyResources(this.labelControl10, "labelControl10");
						this.labelControl10.Name = "labelControl10";
						// 
						// tableLayoutPanel6
						// 
						resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
						this.tableLayoutPanel6.Controls.Add(this.txtPostcode, 0, 1);
						this.tableLayoutPanel6.Controls.Add(this.txtHouse, 2, 1);
						this.tableLayoutPanel6.Controls.Add(this.txtStreet, 1, 1);
						this.tableLayoutPanel6.Controls.Add(this.txtBuilding, 3, 1);
						this.tableLayoutPanel6.Controls.Add(this.txtApartment, 5, 1);
						this.tableLayoutPanel6.Controls.Add(this.txtLetter, 4, 1);
						this.tableLayoutPanel6.Controls.Add(this.labelControl12, 0, 0);
						this.tableLayoutPanel6.Controls.Add(this.labelControl13, 1, 0);
						this.tableLayoutPanel6.Controls.Add(this.labelControl14, 2, 0);
						this.tableLayoutPanel6.Controls.Add(this.labelControl15, 3, 0);
						this.tableLayoutPanel6.Controls.Add(this.labelControl16, 4, 0);
						this.tableLayoutPanel6.Controls.Add(this.labelControl17, 5, 0);
						this.tableLayoutPanel6.Name = "tableLayoutPanel6";
						// 
						// txtPostcode
						// 
						resources.ApplyResources(this.txtPostcode, "txtPostcode");
						this.txtPostcode.Name = "txtPostcode";
						this.txtPostcode.Properties.Mask.EditMask = resources.GetString("txtPostcode.Properties.Mask.EditMask");
						this.txtPostcode.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPostcode.Properties.Mask.MaskType")));
						// 
						// txtHouse
						// 
						resources.ApplyResources(this.txtHouse, "txtHouse");
						this.txtHouse.Name = "txtHouse";
						// 
						// txtStreet
						// 
						resources.ApplyResources(this.txtStreet, "txtStreet");
						this.txtStreet.Name = "txtStreet";
						// 
						// txtBuilding
						// 
						resources.ApplyResources(this.txtBuilding, "txtBuilding");
						this.txtBuilding.Name = "txtBuilding";
						// 
						// txtApartment
						// 
						resources.ApplyResources(this.txtApartment, "txtApartment");
						this.txtApartment.Name = "txtApartment";
						// 
						// txtLetter
						// 
						resources.ApplyResources(this.txtLetter, "txtLetter");
						this.txtLetter.Name = "txtLetter";
						// 
						// labelControl12
						// 
						resources.ApplyResources(this.labelControl12, "labelControl12");
						this.labelControl12.Name = "labelControl12";
						// 
						// labelControl13
						// 
						resources.ApplyResources(this.labelControl13, "labelControl13");
						this.labelControl13.Name = "labelControl13";
						// 
						// labelControl14
						// 
						resources.ApplyResources(this.labelControl14, "labelControl14");
						this.labelControl14.Name = "labelControl14";
						// 
						// labelControl15
						// 
						resources.ApplyResources(this.labelControl15, "labelControl15");
						this.labelControl15.Name = "labelControl15";
						// 
						// labelControl16
						// 
						resources.ApplyResources(this.labelControl16, "labelControl16");
						this.labelControl16.Name = "labelControl16";
						// 
						// labelControl17
						// 
						resources.ApplyResources(this.labelControl17, "labelControl17");
						this.labelControl17.Name = "labelControl17";
						// 
						// groupBox4
						// 
						this.groupBox4.Controls.Add(this.gridSaleType);
						resources.ApplyResources(this.groupBox4, "groupBox4");
						this.groupBox4.Name = "groupBox4";
						this.groupBox4.TabStop = false;
						// 
						// gridSaleType
						// 
						this.gridSaleType.ColumnsRemovingAvailable = true;
						resources.ApplyResources(this.gridSaleType, "gridSaleType");
						this.gridSaleType.MainView = this.gridViewSaleType;
						this.gridSaleType.MenuItemsFactory = defaultMenuItemsFactory2;
						this.gridSaleType.Name = "gridSaleType";
						this.gridSaleType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
						this.comboBoxSaleType});
						this.gridSaleType.RestoreLayout = true;
						this.gridSaleType.ShowAddMenuItem = false;
						this.gridSaleType.ShowClipboardMenu = false;
						this.gridSaleType.ShowContextMenu = false;
						this.gridSaleType.ShowDeleteMenuItem = false;
						this.gridSaleType.ShowEditMenuItem = false;
						this.gridSaleType.UseMultyColumnSortHelper = false;
						this.gridSaleType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
						this.gridViewSaleType});
						// 
						// gridViewSaleType
						// 
						this.gridViewSaleType.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.FocusedCell.BackColor")));
						this.gridViewSaleType.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.FocusedCell.ForeColor")));
						this.gridViewSaleType.Appearance.FocusedCell.Options.UseBackColor = true;
						this.gridViewSaleType.Appearance.FocusedCell.Options.UseForeColor = true;
						this.gridViewSaleType.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.FocusedRow.BackColor")));
						this.gridViewSaleType.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.FocusedRow.ForeColor")));
						this.gridViewSaleType.Appearance.FocusedRow.Options.UseBackColor = true;
						this.gridViewSaleType.Appearance.FocusedRow.Options.UseForeColor = true;
						this.gridViewSaleType.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.HideSelectionRow.BackColor")));
						this.gridViewSaleType.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.HideSelectionRow.ForeColor")));
						this.gridViewSaleType.Appearance.HideSelectionRow.Options.UseBackColor = true;
						this.gridViewSaleType.Appearance.HideSelectionRow.Options.UseForeColor = true;
						this.gridViewSaleType.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.HorzLine.BackColor")));
						this.gridViewSaleType.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.HorzLine.ForeColor")));
						this.gridViewSaleType.Appearance.HorzLine.Options.UseBackColor = true;
						this.gridViewSaleType.Appearance.HorzLine.Options.UseForeColor = true;
						this.gridViewSaleType.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.OddRow.BackColor")));
						this.gridViewSaleType.Appearance.OddRow.Options.UseBackColor = true;
						this.gridViewSaleType.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.SelectedRow.BackColor")));
						this.gridViewSaleType.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSaleType.Appearance.SelectedRow.ForeColor")));
						this.gridViewSaleType.Appearance.SelectedRow.Options.UseBackColor = true;
						this.gridViewSaleType.Appearance.SelectedRow.Options.UseForeColor = true;
						this.gridViewSaleType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
						this.columnDepartment,
						this.columnSaleType});
						this.gridViewSaleType.GridControl = this.gridSaleType;
						this.gridViewSaleType.Name = "gridViewSaleType";
						this.gridViewSaleType.OptionsCustomization.AllowColumnMoving = false;
						this.gridViewSaleType.OptionsCustomization.AllowColumnResizing = false;
						this.gridViewSaleType.OptionsCustomization.AllowGroup = false;
						this.gridViewSaleType.OptionsCustomization.AllowQuickHideColumns = false;
						this.gridViewSaleType.OptionsMenu.EnableColumnMenu = false;
						this.gridViewSaleType.OptionsMenu.EnableFooterMenu = false;
						this.gridViewSaleType.OptionsMenu.EnableGroupPanelMenu = false;
						this.gridViewSaleType.OptionsView.EnableAppearanceOddRow = true;
						this.gridViewSaleType.OptionsView.ShowGroupPanel = false;
						// 
						// columnDepartment
						// 
						resources.ApplyResources(this.columnDepartment, "columnDepartment");
						this.columnDepartment.FieldName = "Department";
						this.columnDepartment.Name = "columnDepartment";
						this.columnDepartment.OptionsColumn.ReadOnly = true;
						// 
						// columnSaleType
						// 
						resources.ApplyResources(this.columnSaleType, "columnSaleType");
						this.columnSaleType.ColumnEdit = this.comboBoxSaleType;
						this.columnSaleType.FieldName = "SaleType";
						this.columnSaleType.Name = "columnSaleType";
						// 
						// comboBoxSaleType
						// 
						this.comboBoxSaleType.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
						resources.ApplyResources(this.comboBoxSaleType, "comboBoxSaleType");
						this.comboBoxSaleType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxSaleType.Buttons"))))});
						this.comboBoxSaleType.Name = "comboBoxSaleType";
						this.comboBoxSaleType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
						// 
						// toolTipController
						// 
						this.toolTipController.AutoPopDelay = 50000;
						this.toolTipController.ReshowDelay = 500;
						this.toolTipController.Rounded = true;
						this.toolTipController.ShowBeak = true;
						this.toolTipController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightTop;
						// 
						// scrollableControl
						// 
						this.scrollableControl.Controls.Add(this.tableLayoutPanel1);
						resources.ApplyResources(this.scrollableControl, "scrollableControl");
						this.scrollableControl.Name = "scrollableControl";
						// 
						// RequisitesEditor
						// 
						this.AcceptButton = this.btnOk;
						resources.ApplyResources(this, "$this");
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						this.CancelButton = this.btnCancel;
						this.Controls.Add(this.scrollableControl);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
						this.Name = "RequisitesEditor";
						this.ShowInTaskbar = false;
						this.tableLayoutPanel1.ResumeLayout(false);
						this.tableLayoutPanel1.PerformLayout();
						this.groupBoxBeerRequesites.ResumeLayout(false);
						this.groupBoxBeerRequesites.PerformLayout();
						this.tableLayoutPanelBeerRequesites.ResumeLayout(false);
						this.tableLayoutPanelBeerRequesites.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerOrgLocationAddress.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerOrgBusinessAddress.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerPersonLocationAddress.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.textEditBeerPersonaBusinessAddress.Properties)).EndInit();
						this.tableLayoutPanel3.ResumeLayout(false);
						this.tableLayoutPanel3.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtOrgName.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).EndInit();
						this.tableLayoutPanel8.ResumeLayout(false);
						this.tableLayoutPanel8.PerformLayout();
						this.groupBox2.ResumeLayout(false);
						this.groupBox2.PerformLayout();
						this.tableLayoutPanel7.ResumeLayout(false);
						this.tableLayoutPanel7.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtChiefLastName.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtChiefFirstName.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtChierMiddleName.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtAccountantLastName.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtAccountantFirstName.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtAccountantMiddleName.Properties)).EndInit();
						this.groupBox3.ResumeLayout(false);
						this.groupBox3.PerformLayout();
						this.tableLayoutPanel9.ResumeLayout(false);
						((System.ComponentModel.ISupportInitialize)(this.brarovoGridLicenses)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.bindingSourceLicenses)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.gridViewLicenses)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.repositoryItemBrarovoDateEdit.CalendarTimeProperties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.repositoryItemBrarovoDateEdit)).EndInit();
						this.groupBox1.ResumeLayout(false);
						this.groupBox1.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
						this.tableLayoutPanel4.ResumeLayout(false);
						this.tableLayoutPanel4.PerformLayout();
						this.tableLayoutPanel5.ResumeLayout(false);
						this.tableLayoutPanel5.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtDistrict.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtRegionCode.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtInhabitedLocality.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtTown.Properties)).EndInit();
						this.tableLayoutPanel6.ResumeLayout(false);
						this.tableLayoutPanel6.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtPostcode.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtBuilding.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtApartment.Properties)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.txtLetter.Properties)).EndInit();
						this.groupBox4.ResumeLayout(false);
						((System.ComponentModel.ISupportInitialize)(this.gridSaleType)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.gridViewSaleType)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.comboBoxSaleType)).EndInit();
						this.scrollableControl.ResumeLayout(false);
						this.ResumeLayout(false);
				}

				#endregion

				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
				private DevExpress.XtraEditors.LabelControl labelControl4;
				private DevExpress.XtraEditors.LabelControl labelControl3;
				private DevExpress.XtraEditors.LabelControl labelControl2;
				private DevExpress.XtraEditors.TextEdit txtEMail;
				private DevExpress.XtraEditors.TextEdit txtOrgName;
				private DevExpress.XtraEditors.TextEdit txtPhoneNumber;
				private DevExpress.XtraEditors.TextEdit txtKPP;
				private DevExpress.XtraEditors.LabelControl labelControl5;
				private DevExpress.XtraEditors.TextEdit txtINN;
				private DevExpress.XtraEditors.LabelControl labelControl6;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
				private DevExpress.XtraEditors.SimpleButton btnOk;
				private DevExpress.XtraEditors.SimpleButton btnCancel;
				private System.Windows.Forms.GroupBox groupBox1;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
				private DevExpress.XtraEditors.TextEdit txtCountryCode;
				private DevExpress.XtraEditors.TextEdit txtDistrict;
				private DevExpress.XtraEditors.TextEdit txtRegionCode;
				private DevExpress.XtraEditors.TextEdit txtInhabitedLocality;
				private DevExpress.XtraEditors.TextEdit txtTown;
				private DevExpress.XtraEditors.LabelControl labelControl7;
				private DevExpress.XtraEditors.LabelControl labelControl8;
				private DevExpress.XtraEditors.LabelControl labelControl11;
				private DevExpress.XtraEditors.LabelControl labelControl9;
				private DevExpress.XtraEditors.LabelControl labelControl10;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
				private DevExpress.XtraEditors.TextEdit txtPostcode;
				private DevExpress.XtraEditors.TextEdit txtHouse;
				private DevExpress.XtraEditors.TextEdit txtStreet;
				private DevExpress.XtraEditors.TextEdit txtBuilding;
				private DevExpress.XtraEditors.TextEdit txtApartment;
				private DevExpress.XtraEditors.TextEdit txtLetter;
				private DevExpress.XtraEditors.LabelControl labelControl12;
				private DevExpress.XtraEditors.LabelControl labelControl13;
				private DevExpress.XtraEditors.LabelControl labelControl14;
				private DevExpress.XtraEditors.LabelControl labelControl15;
				private DevExpress.XtraEditors.LabelControl labelControl16;
				private DevExpress.XtraEditors.LabelControl labelControl17;
				private System.Windows.Forms.GroupBox groupBox2;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
				private DevExpress.XtraEditors.LabelControl labelControl18;
				private DevExpress.XtraEditors.LabelControl labelControl19;
				private DevExpress.XtraEditors.LabelControl labelControl21;
				private DevExpress.XtraEditors.TextEdit txtChiefLastName;
				private DevExpress.XtraEditors.LabelControl labelControl20;
				private DevExpress.XtraEditors.TextEdit txtChiefFirstName;
				private DevExpress.XtraEditors.LabelControl labelControl22;
				private DevExpress.XtraEditors.TextEdit txtChierMiddleName;
				private DevExpress.XtraEditors.LabelControl labelControl23;
				private DevExpress.XtraEditors.LabelControl labelControl24;
				private DevExpress.XtraEditors.LabelControl labelControl25;
				private DevExpress.XtraEditors.TextEdit txtAccountantLastName;
				private DevExpress.XtraEditors.TextEdit txtAccountantFirstName;
				private DevExpress.XtraEditors.TextEdit txtAccountantMiddleName;
				private System.Windows.Forms.GroupBox groupBox3;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
				private DevExpress.Utils.ToolTipController toolTipController;
				private DevExpress.XtraEditors.LabelControl labelControl1;
				private DevExpress.XtraEditors.LabelControl labelControlInfo;
				private System.Windows.Forms.PictureBox pictureBoxInfo;
				private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid brarovoGridLicenses;
				private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridViewLicenses;
				private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnLicenseSeriesAndNumber;
				private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnLicenseIssueDate;
				private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnLicenseExpiryDate;
				private System.Windows.Forms.BindingSource bindingSourceLicenses;
				private Brarovo.UI.Common.RepositoryItemBrarovoDateEdit repositoryItemBrarovoDateEdit;
				private DevExpress.XtraEditors.LabelControl labelVersion;
				private System.Windows.Forms.GroupBox groupBoxBeerRequesites;
				private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBeerRequesites;
				private DevExpress.XtraEditors.LabelControl labelControlBeerOrgLocationAddress;
				private DevExpress.XtraEditors.LabelControl labelControlBeerOrgBusinessAddress;
				private DevExpress.XtraEditors.LabelControl labelControlPersonLocationAddress;
				private DevExpress.XtraEditors.LabelControl labelControlBeerPersonBusinessAddress;
				private Brarovo.Framework.UI.Common.BrarovoTextEdit textEditBeerOrgLocationAddress;
				private Brarovo.Framework.UI.Common.BrarovoTextEdit textEditBeerOrgBusinessAddress;
				private Brarovo.Framework.UI.Common.BrarovoTextEdit textEditBeerPersonLocationAddress;
				private Brarovo.Framework.UI.Common.BrarovoTextEdit textEditBeerPersonaBusinessAddress;
				private System.Windows.Forms.ScrollableControl scrollableControl;
				private System.Windows.Forms.GroupBox groupBox4;
				private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridSaleType;
				private DevExpress.XtraGrid.Views.Grid.GridView gridViewSaleType;
				private DevExpress.XtraGrid.Columns.GridColumn columnDepartment;
				private DevExpress.XtraGrid.Columns.GridColumn columnSaleType;
				private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxSaleType;
		}
}
