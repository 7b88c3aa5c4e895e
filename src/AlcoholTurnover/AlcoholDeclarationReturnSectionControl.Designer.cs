namespace Brarovo.UI.AlcoholTurnover {
    partial class AlcoholDeclarationReturnSectionControl {
        public DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler OnInitNewRow;

        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlcoholDeclarationReturnSectionControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControlReturns = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewReturns = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBandReturnsAlcoholClass = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsAlcoholClass = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcReturnAlcoholClasses = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandReturnsAlocholClassCode = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsAlcoholClassCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcReturnAlcoholClassCodes = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandReturnsProducerInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandReturnsProducerName = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsProducer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcReturnProducers = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandReturnsProducerINN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsProducerINN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsProducerKPP = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsProducerKPP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsSupplierInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandReturnsSupplierName = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsSupplierName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcReturnSuppliers = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandReturnsSupplierINN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsSupplierINN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsSupplierKPP = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsSupplierKPP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsActivityType = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsActivityType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsReturnDate = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsReturnDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dateEditReturnDate = new Brarovo.UI.Common.RepositoryItemBrarovoDateEdit();
            this.gridBandReturnsTransportInvoiceNumber = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsTransportInvoiceNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsCustomsDeclarationNumber = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsCustomsDeclarationNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandReturnsReturnedAmount = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnsReturnedAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.textEditReturnVolume = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReturns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewReturns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnAlcoholClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnAlcoholClassCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnProducers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnSuppliers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditReturnDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditReturnDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReturnVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlReturns
            // 
            resources.ApplyResources(this.gridControlReturns, "gridControlReturns");
            this.gridControlReturns.MainView = this.bandedGridViewReturns;
            this.gridControlReturns.Name = "gridControlReturns";
            this.gridControlReturns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcReturnAlcoholClasses,
            this.rcReturnAlcoholClassCodes,
            this.rcReturnProducers,
            this.rcReturnSuppliers,
            this.dateEditReturnDate,
            this.textEditReturnVolume});
            this.gridControlReturns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewReturns});
            // 
            // bandedGridViewReturns
            // 
            this.bandedGridViewReturns.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("bandedGridViewReturns.Appearance.OddRow.BackColor")));
            this.bandedGridViewReturns.Appearance.OddRow.Options.UseBackColor = true;
            this.bandedGridViewReturns.BandPanelRowHeight = 35;
            this.bandedGridViewReturns.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandReturnsAlcoholClass,
            this.gridBandReturnsAlocholClassCode,
            this.gridBandReturnsProducerInfo,
            this.gridBandReturnsSupplierInfo,
            this.gridBandReturnsReturnDate,
            this.gridBandReturnsTransportInvoiceNumber,
            this.gridBandReturnsCustomsDeclarationNumber,
            this.gridBandReturnsReturnedAmount});
            this.bandedGridViewReturns.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colReturnsAlcoholClass,
            this.colReturnsAlcoholClassCode,
            this.colReturnsProducer,
            this.colReturnsProducerINN,
            this.colReturnsProducerKPP,
            this.colReturnsSupplierName,
            this.colReturnsSupplierINN,
            this.colReturnsSupplierKPP,
            this.colReturnsActivityType,
            this.colReturnsReturnDate,
            this.colReturnsTransportInvoiceNumber,
            this.colReturnsCustomsDeclarationNumber,
            this.colReturnsReturnedAmount});
            this.bandedGridViewReturns.GridControl = this.gridControlReturns;
            this.bandedGridViewReturns.Name = "bandedGridViewReturns";
            resources.ApplyResources(this.bandedGridViewReturns, "bandedGridViewReturns");
            this.bandedGridViewReturns.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.bandedGridViewReturns.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridViewReturns.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridViewReturns.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.bandedGridViewReturns.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridViewReturns.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.bandedGridViewReturns.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewReturns.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.bandedGridViewReturns_InitNewRow);
            this.bandedGridViewReturns.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.bandedGridViewReturns_CustomUnboundColumnData);
            // 
            // gridBandReturnsAlcoholClass
            // 
            this.gridBandReturnsAlcoholClass.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsAlcoholClass.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsAlcoholClass, "gridBandReturnsAlcoholClass");
            this.gridBandReturnsAlcoholClass.Columns.Add(this.colReturnsAlcoholClass);
            this.gridBandReturnsAlcoholClass.OptionsBand.AllowMove = false;
            this.gridBandReturnsAlcoholClass.VisibleIndex = 0;
            // 
            // colReturnsAlcoholClass
            // 
            this.colReturnsAlcoholClass.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsAlcoholClass.AppearanceCell.BackColor")));
            this.colReturnsAlcoholClass.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsAlcoholClass, "colReturnsAlcoholClass");
            this.colReturnsAlcoholClass.ColumnEdit = this.rcReturnAlcoholClasses;
            this.colReturnsAlcoholClass.DisplayFormat.FormatString = "N";
            this.colReturnsAlcoholClass.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReturnsAlcoholClass.FieldName = "AlcoholClass";
            this.colReturnsAlcoholClass.Name = "colReturnsAlcoholClass";
            this.colReturnsAlcoholClass.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // rcReturnAlcoholClasses
            // 
            this.rcReturnAlcoholClasses.AddIfNotExists = false;
            this.rcReturnAlcoholClasses.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rcReturnAlcoholClasses, "rcReturnAlcoholClasses");
            this.rcReturnAlcoholClasses.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcReturnAlcoholClasses.Buttons"))))});
            this.rcReturnAlcoholClasses.CurrentObject = null;
            this.rcReturnAlcoholClasses.DataModel = null;
            this.rcReturnAlcoholClasses.DisplayFormat.FormatString = "N";
            this.rcReturnAlcoholClasses.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rcReturnAlcoholClasses.DropDownRows = 13;
            this.rcReturnAlcoholClasses.EditFormat.FormatString = "N";
            this.rcReturnAlcoholClasses.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rcReturnAlcoholClasses.ExactNameDeletedITemsShow = true;
            this.rcReturnAlcoholClasses.FirstColumnWidth = 20;
            this.rcReturnAlcoholClasses.HotTrackItems = false;
            this.rcReturnAlcoholClasses.ImmediatePopup = true;
            this.rcReturnAlcoholClasses.Name = "rcReturnAlcoholClasses";
            this.rcReturnAlcoholClasses.ShowAddButton = false;
            this.rcReturnAlcoholClasses.ShowEditButton = false;
            this.rcReturnAlcoholClasses.ShowFooter = false;
            this.rcReturnAlcoholClasses.ShowHeader = false;
            this.rcReturnAlcoholClasses.ShowPopupShadow = false;
            this.rcReturnAlcoholClasses.SortData = true;
            this.rcReturnAlcoholClasses.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcReturnAlcoholClasses.ValidateOnEnterKey = true;
            // 
            // gridBandReturnsAlocholClassCode
            // 
            this.gridBandReturnsAlocholClassCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsAlocholClassCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsAlocholClassCode, "gridBandReturnsAlocholClassCode");
            this.gridBandReturnsAlocholClassCode.Columns.Add(this.colReturnsAlcoholClassCode);
            this.gridBandReturnsAlocholClassCode.OptionsBand.AllowMove = false;
            this.gridBandReturnsAlocholClassCode.VisibleIndex = 1;
            // 
            // colReturnsAlcoholClassCode
            // 
            this.colReturnsAlcoholClassCode.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsAlcoholClassCode.AppearanceCell.BackColor")));
            this.colReturnsAlcoholClassCode.AppearanceCell.Options.UseBackColor = true;
            this.colReturnsAlcoholClassCode.AppearanceHeader.Options.UseFont = true;
            this.colReturnsAlcoholClassCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colReturnsAlcoholClassCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.colReturnsAlcoholClassCode, "colReturnsAlcoholClassCode");
            this.colReturnsAlcoholClassCode.ColumnEdit = this.rcReturnAlcoholClassCodes;
            this.colReturnsAlcoholClassCode.DisplayFormat.FormatString = "C";
            this.colReturnsAlcoholClassCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReturnsAlcoholClassCode.FieldName = "AlcoholClass";
            this.colReturnsAlcoholClassCode.Name = "colReturnsAlcoholClassCode";
            this.colReturnsAlcoholClassCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colReturnsAlcoholClassCode.OptionsColumn.AllowMove = false;
            this.colReturnsAlcoholClassCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // rcReturnAlcoholClassCodes
            // 
            this.rcReturnAlcoholClassCodes.AddIfNotExists = false;
            this.rcReturnAlcoholClassCodes.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcReturnAlcoholClassCodes, "rcReturnAlcoholClassCodes");
            this.rcReturnAlcoholClassCodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcReturnAlcoholClassCodes.Buttons"))))});
            this.rcReturnAlcoholClassCodes.CurrentObject = null;
            this.rcReturnAlcoholClassCodes.DataModel = null;
            this.rcReturnAlcoholClassCodes.DropDownRows = 13;
            this.rcReturnAlcoholClassCodes.ExactNameDeletedITemsShow = true;
            this.rcReturnAlcoholClassCodes.FirstColumnWidth = 6;
            this.rcReturnAlcoholClassCodes.HotTrackItems = false;
            this.rcReturnAlcoholClassCodes.ImmediatePopup = true;
            this.rcReturnAlcoholClassCodes.Name = "rcReturnAlcoholClassCodes";
            this.rcReturnAlcoholClassCodes.ShowAddButton = false;
            this.rcReturnAlcoholClassCodes.ShowEditButton = false;
            this.rcReturnAlcoholClassCodes.ShowFooter = false;
            this.rcReturnAlcoholClassCodes.ShowHeader = false;
            this.rcReturnAlcoholClassCodes.ShowPopupShadow = false;
            this.rcReturnAlcoholClassCodes.SortData = true;
            this.rcReturnAlcoholClassCodes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcReturnAlcoholClassCodes.ValidateOnEnterKey = true;
            // 
            // gridBandReturnsProducerInfo
            // 
            this.gridBandReturnsProducerInfo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsProducerInfo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsProducerInfo, "gridBandReturnsProducerInfo");
            this.gridBandReturnsProducerInfo.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandReturnsProducerName,
            this.gridBandReturnsProducerINN,
            this.gridBandReturnsProducerKPP});
            this.gridBandReturnsProducerInfo.OptionsBand.AllowMove = false;
            this.gridBandReturnsProducerInfo.VisibleIndex = 2;
            // 
            // gridBandReturnsProducerName
            // 
            this.gridBandReturnsProducerName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsProducerName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsProducerName, "gridBandReturnsProducerName");
            this.gridBandReturnsProducerName.Columns.Add(this.colReturnsProducer);
            this.gridBandReturnsProducerName.OptionsBand.AllowMove = false;
            this.gridBandReturnsProducerName.VisibleIndex = 0;
            // 
            // colReturnsProducer
            // 
            this.colReturnsProducer.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsProducer.AppearanceCell.BackColor")));
            this.colReturnsProducer.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsProducer, "colReturnsProducer");
            this.colReturnsProducer.ColumnEdit = this.rcReturnProducers;
            this.colReturnsProducer.FieldName = "Producer";
            this.colReturnsProducer.Name = "colReturnsProducer";
            // 
            // rcReturnProducers
            // 
            this.rcReturnProducers.AddIfNotExists = false;
            this.rcReturnProducers.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcReturnProducers, "rcReturnProducers");
            this.rcReturnProducers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcReturnProducers.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcReturnProducers.Buttons1"))), resources.GetString("rcReturnProducers.Buttons2"), ((int)(resources.GetObject("rcReturnProducers.Buttons3"))), ((bool)(resources.GetObject("rcReturnProducers.Buttons4"))), ((bool)(resources.GetObject("rcReturnProducers.Buttons5"))), ((bool)(resources.GetObject("rcReturnProducers.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rcReturnProducers.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("rcReturnProducers.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("rcReturnProducers.Buttons9"), resources.GetObject("rcReturnProducers.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rcReturnProducers.Buttons11"))), ((bool)(resources.GetObject("rcReturnProducers.Buttons12"))))});
            this.rcReturnProducers.CurrentObject = null;
            this.rcReturnProducers.DataModel = null;
            this.rcReturnProducers.DropDownRows = 13;
            this.rcReturnProducers.ExactNameDeletedITemsShow = true;
            this.rcReturnProducers.FirstColumnWidth = 20;
            this.rcReturnProducers.HotTrackItems = false;
            this.rcReturnProducers.ImmediatePopup = true;
            this.rcReturnProducers.Name = "rcReturnProducers";
            this.rcReturnProducers.ShowAddButton = true;
            this.rcReturnProducers.ShowEditButton = true;
            this.rcReturnProducers.ShowFooter = false;
            this.rcReturnProducers.ShowHeader = false;
            this.rcReturnProducers.ShowPopupShadow = false;
            this.rcReturnProducers.SortData = true;
            this.rcReturnProducers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcReturnProducers.ValidateOnEnterKey = true;
            // 
            // gridBandReturnsProducerINN
            // 
            this.gridBandReturnsProducerINN.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsProducerINN.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsProducerINN, "gridBandReturnsProducerINN");
            this.gridBandReturnsProducerINN.Columns.Add(this.colReturnsProducerINN);
            this.gridBandReturnsProducerINN.OptionsBand.AllowMove = false;
            this.gridBandReturnsProducerINN.VisibleIndex = 1;
            // 
            // colReturnsProducerINN
            // 
            this.colReturnsProducerINN.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsProducerINN.AppearanceCell.BackColor")));
            this.colReturnsProducerINN.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsProducerINN, "colReturnsProducerINN");
            this.colReturnsProducerINN.DisplayFormat.FormatString = "INN";
            this.colReturnsProducerINN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReturnsProducerINN.FieldName = "Producer";
            this.colReturnsProducerINN.Name = "colReturnsProducerINN";
            this.colReturnsProducerINN.OptionsColumn.AllowEdit = false;
            this.colReturnsProducerINN.OptionsColumn.AllowFocus = false;
            this.colReturnsProducerINN.OptionsColumn.AllowMove = false;
            this.colReturnsProducerINN.OptionsColumn.ReadOnly = true;
            this.colReturnsProducerINN.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBandReturnsProducerKPP
            // 
            resources.ApplyResources(this.gridBandReturnsProducerKPP, "gridBandReturnsProducerKPP");
            this.gridBandReturnsProducerKPP.Columns.Add(this.colReturnsProducerKPP);
            this.gridBandReturnsProducerKPP.OptionsBand.AllowMove = false;
            this.gridBandReturnsProducerKPP.VisibleIndex = 2;
            // 
            // colReturnsProducerKPP
            // 
            this.colReturnsProducerKPP.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsProducerKPP.AppearanceCell.BackColor")));
            this.colReturnsProducerKPP.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsProducerKPP, "colReturnsProducerKPP");
            this.colReturnsProducerKPP.DisplayFormat.FormatString = "KPP";
            this.colReturnsProducerKPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReturnsProducerKPP.FieldName = "Producer";
            this.colReturnsProducerKPP.Name = "colReturnsProducerKPP";
            this.colReturnsProducerKPP.OptionsColumn.AllowEdit = false;
            this.colReturnsProducerKPP.OptionsColumn.AllowFocus = false;
            this.colReturnsProducerKPP.OptionsColumn.AllowMove = false;
            this.colReturnsProducerKPP.OptionsColumn.ReadOnly = true;
            this.colReturnsProducerKPP.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBandReturnsSupplierInfo
            // 
            this.gridBandReturnsSupplierInfo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsSupplierInfo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsSupplierInfo, "gridBandReturnsSupplierInfo");
            this.gridBandReturnsSupplierInfo.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandReturnsSupplierName,
            this.gridBandReturnsSupplierINN,
            this.gridBandReturnsSupplierKPP,
            this.gridBandReturnsActivityType});
            this.gridBandReturnsSupplierInfo.OptionsBand.AllowMove = false;
            this.gridBandReturnsSupplierInfo.VisibleIndex = 3;
            // 
            // gridBandReturnsSupplierName
            // 
            this.gridBandReturnsSupplierName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsSupplierName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsSupplierName, "gridBandReturnsSupplierName");
            this.gridBandReturnsSupplierName.Columns.Add(this.colReturnsSupplierName);
            this.gridBandReturnsSupplierName.OptionsBand.AllowMove = false;
            this.gridBandReturnsSupplierName.VisibleIndex = 0;
            // 
            // colReturnsSupplierName
            // 
            this.colReturnsSupplierName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsSupplierName.AppearanceCell.BackColor")));
            this.colReturnsSupplierName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsSupplierName, "colReturnsSupplierName");
            this.colReturnsSupplierName.ColumnEdit = this.rcReturnSuppliers;
            this.colReturnsSupplierName.FieldName = "Supplier";
            this.colReturnsSupplierName.Name = "colReturnsSupplierName";
            // 
            // rcReturnSuppliers
            // 
            this.rcReturnSuppliers.AddIfNotExists = false;
            this.rcReturnSuppliers.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcReturnSuppliers, "rcReturnSuppliers");
            this.rcReturnSuppliers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcReturnSuppliers.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcReturnSuppliers.Buttons1"))), resources.GetString("rcReturnSuppliers.Buttons2"), ((int)(resources.GetObject("rcReturnSuppliers.Buttons3"))), ((bool)(resources.GetObject("rcReturnSuppliers.Buttons4"))), ((bool)(resources.GetObject("rcReturnSuppliers.Buttons5"))), ((bool)(resources.GetObject("rcReturnSuppliers.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rcReturnSuppliers.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("rcReturnSuppliers.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("rcReturnSuppliers.Buttons9"), resources.GetObject("rcReturnSuppliers.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rcReturnSuppliers.Buttons11"))), ((bool)(resources.GetObject("rcReturnSuppliers.Buttons12"))))});
            this.rcReturnSuppliers.CurrentObject = null;
            this.rcReturnSuppliers.DataModel = null;
            this.rcReturnSuppliers.DropDownRows = 13;
            this.rcReturnSuppliers.ExactNameDeletedITemsShow = true;
            this.rcReturnSuppliers.FirstColumnWidth = 20;
            this.rcReturnSuppliers.HotTrackItems = false;
            this.rcReturnSuppliers.ImmediatePopup = true;
            this.rcReturnSuppliers.Name = "rcReturnSuppliers";
            this.rcReturnSuppliers.ShowAddButton = true;
            this.rcReturnSuppliers.ShowEditButton = true;
            this.rcReturnSuppliers.ShowFooter = false;
            this.rcReturnSuppliers.ShowHeader = false;
            this.rcReturnSuppliers.ShowPopupShadow = false;
            this.rcReturnSuppliers.SortData = true;
            this.rcReturnSuppliers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcReturnSuppliers.ValidateOnEnterKey = true;
            // 
            // gridBandReturnsSupplierINN
            // 
            resources.ApplyResources(this.gridBandReturnsSupplierINN, "gridBandReturnsSupplierINN");
            this.gridBandReturnsSupplierINN.Columns.Add(this.colReturnsSupplierINN);
            this.gridBandReturnsSupplierINN.OptionsBand.AllowMove = false;
            this.gridBandReturnsSupplierINN.VisibleIndex = 1;
            // 
            // colReturnsSupplierINN
            // 
            this.colReturnsSupplierINN.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsSupplierINN.AppearanceCell.BackColor")));
            this.colReturnsSupplierINN.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsSupplierINN, "colReturnsSupplierINN");
            this.colReturnsSupplierINN.DisplayFormat.FormatString = "INN";
            this.colReturnsSupplierINN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReturnsSupplierINN.FieldName = "Supplier";
            this.colReturnsSupplierINN.Name = "colReturnsSupplierINN";
            this.colReturnsSupplierINN.OptionsColumn.AllowEdit = false;
            this.colReturnsSupplierINN.OptionsColumn.AllowFocus = false;
            this.colReturnsSupplierINN.OptionsColumn.AllowMove = false;
            this.colReturnsSupplierINN.OptionsColumn.FixedWidth = true;
            this.colReturnsSupplierINN.OptionsColumn.ReadOnly = true;
            // 
            // gridBandReturnsSupplierKPP
            // 
            resources.ApplyResources(this.gridBandReturnsSupplierKPP, "gridBandReturnsSupplierKPP");
            this.gridBandReturnsSupplierKPP.Columns.Add(this.colReturnsSupplierKPP);
            this.gridBandReturnsSupplierKPP.OptionsBand.AllowMove = false;
            this.gridBandReturnsSupplierKPP.VisibleIndex = 2;
            // 
            // colReturnsSupplierKPP
            // 
            this.colReturnsSupplierKPP.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsSupplierKPP.AppearanceCell.BackColor")));
            this.colReturnsSupplierKPP.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsSupplierKPP, "colReturnsSupplierKPP");
            this.colReturnsSupplierKPP.DisplayFormat.FormatString = "KPP";
            this.colReturnsSupplierKPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReturnsSupplierKPP.FieldName = "Supplier";
            this.colReturnsSupplierKPP.Name = "colReturnsSupplierKPP";
            this.colReturnsSupplierKPP.OptionsColumn.AllowEdit = false;
            this.colReturnsSupplierKPP.OptionsColumn.AllowFocus = false;
            this.colReturnsSupplierKPP.OptionsColumn.AllowMove = false;
            this.colReturnsSupplierKPP.OptionsColumn.FixedWidth = true;
            this.colReturnsSupplierKPP.OptionsColumn.ReadOnly = true;
            // 
            // gridBandReturnsActivityType
            // 
            this.gridBandReturnsActivityType.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsActivityType.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsActivityType, "gridBandReturnsActivityType");
            this.gridBandReturnsActivityType.Columns.Add(this.colReturnsActivityType);
            this.gridBandReturnsActivityType.OptionsBand.AllowMove = false;
            this.gridBandReturnsActivityType.VisibleIndex = 3;
            // 
            // colReturnsActivityType
            // 
            this.colReturnsActivityType.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colReturnsActivityType.AppearanceCell.BackColor")));
            this.colReturnsActivityType.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colReturnsActivityType, "colReturnsActivityType");
            this.colReturnsActivityType.FieldName = "ActivityType";
            this.colReturnsActivityType.Name = "colReturnsActivityType";
            this.colReturnsActivityType.OptionsColumn.AllowEdit = false;
            this.colReturnsActivityType.OptionsColumn.AllowFocus = false;
            this.colReturnsActivityType.OptionsColumn.AllowMove = false;
            this.colReturnsActivityType.OptionsColumn.ReadOnly = true;
            this.colReturnsActivityType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBandReturnsReturnDate
            // 
            this.gridBandReturnsReturnDate.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsReturnDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsReturnDate, "gridBandReturnsReturnDate");
            this.gridBandReturnsReturnDate.Columns.Add(this.colReturnsReturnDate);
            this.gridBandReturnsReturnDate.OptionsBand.AllowMove = false;
            this.gridBandReturnsReturnDate.VisibleIndex = 4;
            // 
            // colReturnsReturnDate
            // 
            resources.ApplyResources(this.colReturnsReturnDate, "colReturnsReturnDate");
            this.colReturnsReturnDate.ColumnEdit = this.dateEditReturnDate;
            this.colReturnsReturnDate.DisplayFormat.FormatString = "d";
            this.colReturnsReturnDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReturnsReturnDate.FieldName = "NullableDate";
            this.colReturnsReturnDate.Name = "colReturnsReturnDate";
            // 
            // dateEditReturnDate
            // 
            this.dateEditReturnDate.AllowNull = true;
            resources.ApplyResources(this.dateEditReturnDate, "dateEditReturnDate");
            this.dateEditReturnDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditReturnDate.Buttons"))))});
            this.dateEditReturnDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditReturnDate.CalendarTimeProperties.Buttons"))))});
            this.dateEditReturnDate.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditReturnDate.Mask.MaskType")));
            this.dateEditReturnDate.Name = "dateEditReturnDate";
            this.dateEditReturnDate.ShowClearButton = false;
            // 
            // gridBandReturnsTransportInvoiceNumber
            // 
            this.gridBandReturnsTransportInvoiceNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsTransportInvoiceNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsTransportInvoiceNumber, "gridBandReturnsTransportInvoiceNumber");
            this.gridBandReturnsTransportInvoiceNumber.Columns.Add(this.colReturnsTransportInvoiceNumber);
            this.gridBandReturnsTransportInvoiceNumber.OptionsBand.AllowMove = false;
            this.gridBandReturnsTransportInvoiceNumber.VisibleIndex = 5;
            // 
            // colReturnsTransportInvoiceNumber
            // 
            resources.ApplyResources(this.colReturnsTransportInvoiceNumber, "colReturnsTransportInvoiceNumber");
            this.colReturnsTransportInvoiceNumber.FieldName = "TransportInvoiceNumber";
            this.colReturnsTransportInvoiceNumber.Name = "colReturnsTransportInvoiceNumber";
            // 
            // gridBandReturnsCustomsDeclarationNumber
            // 
            this.gridBandReturnsCustomsDeclarationNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsCustomsDeclarationNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsCustomsDeclarationNumber, "gridBandReturnsCustomsDeclarationNumber");
            this.gridBandReturnsCustomsDeclarationNumber.Columns.Add(this.colReturnsCustomsDeclarationNumber);
            this.gridBandReturnsCustomsDeclarationNumber.OptionsBand.AllowMove = false;
            this.gridBandReturnsCustomsDeclarationNumber.VisibleIndex = 6;
            // 
            // colReturnsCustomsDeclarationNumber
            // 
            resources.ApplyResources(this.colReturnsCustomsDeclarationNumber, "colReturnsCustomsDeclarationNumber");
            this.colReturnsCustomsDeclarationNumber.FieldName = "CustomsDeclarationNumber";
            this.colReturnsCustomsDeclarationNumber.Name = "colReturnsCustomsDeclarationNumber";
            // 
            // gridBandReturnsReturnedAmount
            // 
            this.gridBandReturnsReturnedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandReturnsReturnedAmount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandReturnsReturnedAmount, "gridBandReturnsReturnedAmount");
            this.gridBandReturnsReturnedAmount.Columns.Add(this.colReturnsReturnedAmount);
            this.gridBandReturnsReturnedAmount.OptionsBand.AllowMove = false;
            this.gridBandReturnsReturnedAmount.VisibleIndex = 7;
            // 
            // colReturnsReturnedAmount
            // 
            resources.ApplyResources(this.colReturnsReturnedAmount, "colReturnsReturnedAmount");
            this.colReturnsReturnedAmount.ColumnEdit = this.textEditReturnVolume;
            this.colReturnsReturnedAmount.DisplayFormat.FormatString = "n5";
            this.colReturnsReturnedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReturnsReturnedAmount.FieldName = "Volume";
            this.colReturnsReturnedAmount.Name = "colReturnsReturnedAmount";
            // 
            // textEditReturnVolume
            // 
            this.textEditReturnVolume.AllowNegativNumber = false;
            this.textEditReturnVolume.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.textEditReturnVolume, "textEditReturnVolume");
            this.textEditReturnVolume.DataType = Brarovo.Framework.UI.Common.DataType.Volume;
            this.textEditReturnVolume.DisplayFormat.FormatString = "n5";
            this.textEditReturnVolume.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditReturnVolume.EditFormat.FormatString = "n5";
            this.textEditReturnVolume.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditReturnVolume.Mask.EditMask = resources.GetString("textEditReturnVolume.Mask.EditMask");
            this.textEditReturnVolume.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditReturnVolume.Mask.MaskType")));
            this.textEditReturnVolume.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditReturnVolume.Mask.UseMaskAsDisplayFormat")));
            this.textEditReturnVolume.MinDecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textEditReturnVolume.Name = "textEditReturnVolume";
            // 
            // AlcoholDeclarationReturnSectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlReturns);
            this.Name = "AlcoholDeclarationReturnSectionControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReturns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewReturns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnAlcoholClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnAlcoholClassCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnProducers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcReturnSuppliers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditReturnDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditReturnDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReturnVolume)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControlReturns;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewReturns;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsAlcoholClass;
        private Brarovo.UI.Common.RepositoryItemBrarovoCompletion rcReturnAlcoholClasses;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsAlcoholClassCode;
        private Brarovo.UI.Common.RepositoryItemBrarovoCompletion rcReturnAlcoholClassCodes;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsProducer;
        private Brarovo.UI.Common.RepositoryItemBrarovoCompletion rcReturnProducers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsProducerINN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsProducerKPP;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsSupplierName;
        private Brarovo.UI.Common.RepositoryItemBrarovoCompletion rcReturnSuppliers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsSupplierINN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsSupplierKPP;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsReturnDate;
        private Brarovo.UI.Common.RepositoryItemBrarovoDateEdit dateEditReturnDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsTransportInvoiceNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsCustomsDeclarationNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsReturnedAmount;
        private Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit textEditReturnVolume;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnsActivityType;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsAlcoholClass;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsAlocholClassCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsProducerInfo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsProducerName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsProducerINN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsProducerKPP;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsSupplierInfo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsSupplierName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsSupplierINN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsSupplierKPP;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsActivityType;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsReturnDate;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsTransportInvoiceNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsCustomsDeclarationNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandReturnsReturnedAmount;
    }
}
