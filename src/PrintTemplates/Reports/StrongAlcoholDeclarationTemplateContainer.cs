/*
 * Report container for the strong-spirits declaration that connects the prepared header and row
 * lists to a Stimulsoft report. The protected constructor builds the designer components and gives
 * each binding source a type, so the report schema exists without data. The public constructor
 * then swaps those types for the real objects and registers each list with the report under its
 * type name. The report layout itself is loaded from the container's resources.
 */
using Stimulsoft.Report.Design;

namespace Brarovo.UI.PrintTemplates.Reports
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    [PrintTemplateInfo("StrongAlcoholDeclarationTemplate", ResourceKeyForTitle = "StrongAlcoholDeclaration11TemplateTitle")]
    public class StrongAlcoholDeclarationTemplateContainer : PrintTemplateContainer
    {
        private IContainer components;
        private BindingSource bindingSourceHeader;
        private BindingSource bindingSourceTurnoverItems;
        private BindingSource bindingSourceIncomeItems;
        private BindingSource bindingSourceTurnoverWithDepItems;

        // ReSharper disable once InconsistentNaming
        private StiReportDataSource stiReportDataSource1;
        private StiReportDataSource stiReportDataSource2;
        private StiReportDataSource stiReportDataSource3;
        private StiReportDataSource stiReportDataSource4;
        private BindingSource bindingSourceIncomeWithDepItems;

        // ReSharper disable once InconsistentNaming
        private StiReportDataSource stiReportDataSource8;
        private BindingSource bindingSourceLicenses;
        private StiReportDataSource stiReportDataSource19;

        /// <summary>
        /// Builds only the empty schema; the public constructor chains to it so the binding sources
        /// exist before they receive data.
        /// </summary>
        protected StrongAlcoholDeclarationTemplateContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DataSource to the instances overwrites the type set in InitializeComponent. The
        /// return lists have no binding source here and reach the report only through the
        /// registrations below.
        /// </summary>
        public StrongAlcoholDeclarationTemplateContainer(StrongAlcoholPrintTemplateHeader header,
            IList<StrongAlcoholTurnoverPrintTemplateItem> turnoverItems,
            IList<StrongAlcoholTurnoverWithDepPrintTemplateItem> turnoverWithDepReportItems,
            IList<StrongAlcoholIncomePrintTemplateItem> incomeItems, 
            IList<StrongAlcoholIncomeWithDepPrintTemplateItem> incomeWithDepItems,
            IList<StrongAlcoholReturnPrintTemplateItem> returnItems, 
            IList<StrongAlcoholReturnWithDepPrintTemplateItem> returnWithDepItems,
            IList<LicensePrintTemplateItem> licenseItems)
            : this()
        {
            // ReSharper disable once DoNotCallOverridableMethodsInConstructor
            bindingSourceHeader.DataSource = header;
            bindingSourceTurnoverItems.DataSource = turnoverItems;
            bindingSourceTurnoverWithDepItems.DataSource = turnoverWithDepReportItems;
            bindingSourceIncomeItems.DataSource = incomeItems;
            bindingSourceIncomeWithDepItems.DataSource = incomeWithDepItems;
            bindingSourceLicenses.DataSource = licenseItems;

            SetupEngineVersionV2();
            // Registers each object under a fixed name, the name the report uses to refer to it,
            // so these strings must match the data source names used in the loaded layout.
            stiReport.RegData("StrongAlcoholPrintTemplateHeader", header);
            stiReport.RegData("StrongAlcoholTurnoverPrintTemplateItem", turnoverItems);
            stiReport.RegData("StrongAlcoholTurnoverWithDepPrintTemplateItem", turnoverWithDepReportItems);
            stiReport.RegData("StrongAlcoholIncomePrintTemplateItem", incomeItems);
            stiReport.RegData("StrongAlcoholIncomeWithDepPrintTemplateItem", incomeWithDepItems);
            stiReport.RegData("LicensePrintTemplateItem", licenseItems);
            stiReport.RegData("StrongAlcoholReturnPrintTemplateItem", returnItems);
            stiReport.RegData("StrongAlcoholReturnWithDepPrintTemplateItem", returnWithDepItems);
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when the method is called
            // with disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StrongAlcoholDeclarationTemplateContainer));
            this.bindingSourceHeader = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource1 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceHeader", this.bindingSourceHeader);
            this.bindingSourceTurnoverItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource2 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceTurnoverItems", this.bindingSourceTurnoverItems);
            this.bindingSourceIncomeItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource3 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceIncomeItems", this.bindingSourceIncomeItems);
            this.bindingSourceTurnoverWithDepItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource4 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceTurnoverWithDepItems", this.bindingSourceTurnoverWithDepItems);
            this.bindingSourceIncomeWithDepItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource8 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceIncomeWithDepItems", this.bindingSourceIncomeWithDepItems);
            this.bindingSourceLicenses = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource19 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceLicenses", this.bindingSourceLicenses);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverWithDepItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLicenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeWithDepItems)).BeginInit();
            this.SuspendLayout();
            // 
            // stiReport
            // 
            this.stiReport.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReport.ReportAlias = "Отчет";
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource1);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource2);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource3);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource4);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource8);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource19);
            this.stiReport.ReportGuid = "d1a4d488a76744aa8e742cb7d6d03d12";
            this.stiReport.ReportName = "Отчет";
            this.stiReport.ReportSource = resources.GetString("stiReport.ReportSource");
            // 
            // bindingSourceHeader
            // 
            this.bindingSourceHeader.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.StrongAlcoholPrintTemplateHeader);
            // 
            // stiReportDataSource1
            // 
            this.stiReportDataSource1.Item = this.bindingSourceHeader;
            this.stiReportDataSource1.Name = "bindingSourceHeader";
            // 
            // bindingSourceTurnoverItems
            // 
            this.bindingSourceTurnoverItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.StrongAlcoholTurnoverPrintTemplateItem);
            // 
            // stiReportDataSource2
            // 
            this.stiReportDataSource2.Item = this.bindingSourceTurnoverItems;
            this.stiReportDataSource2.Name = "bindingSourceTurnoverItems";
            // 
            // bindingSourceIncomeItems
            // 
            this.bindingSourceIncomeItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.StrongAlcoholIncomePrintTemplateItem);
            // 
            // stiReportDataSource3
            // 
            this.stiReportDataSource3.Item = this.bindingSourceIncomeItems;
            this.stiReportDataSource3.Name = "bindingSourceIncomeItems";
            // 
            // bindingSourceTurnoverWithDepItems
            // 
            this.bindingSourceTurnoverWithDepItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.StrongAlcoholTurnoverWithDepPrintTemplateItem);
            // 
            // stiReportDataSource4
            // 
            this.stiReportDataSource4.Item = this.bindingSourceTurnoverWithDepItems;
            this.stiReportDataSource4.Name = "bindingSourceTurnoverWithDepItems";
            // 
            // stiReportDataSource8
            // 
            this.stiReportDataSource8.Item = this.bindingSourceIncomeWithDepItems;
            this.stiReportDataSource8.Name = "bindingSourceIncomeWithDepItems";
            // 
            // bindingSourceLicenses
            // 
            this.bindingSourceLicenses.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.LicensePrintTemplateItem);
            // 
            // stiReportDataSource19
            // 
            this.stiReportDataSource19.Item = this.bindingSourceLicenses;
            this.stiReportDataSource19.Name = "bindingSourceLicenses";
            // 
            // bindingSourceIncomeWithDepItems
            // 
            this.bindingSourceIncomeWithDepItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.StrongAlcoholIncomeWithDepPrintTemplateItem);
            // 
            // StrongAlcoholDeclarationTemplateContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StrongAlcoholDeclarationTemplateContainer";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverWithDepItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLicenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeWithDepItems)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
