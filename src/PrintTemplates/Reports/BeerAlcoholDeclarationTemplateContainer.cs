/*
 * Report container for the beer declaration (form 12) that connects the prepared header and row
 * lists to a Stimulsoft report. The protected constructor builds the designer components and gives
 * each binding source a type; the public constructor swaps those types for the real objects and
 * registers each list with the report under its type name. The layout comes from the resources.
 */
using Stimulsoft.Report.Design;

namespace Brarovo.UI.PrintTemplates.Reports
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    [PrintTemplateInfo("BeerAlcoholDeclarationTemplate", ResourceKeyForTitle = "BeerAlcoholDeclaration12TemplateTitle")]
    public class BeerAlcoholDeclarationTemplateContainer : PrintTemplateContainer
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// There is one binding source per header or row list. Each is wrapped by a
        /// StiReportDataSource named after its field.
        /// </summary>
        private BindingSource bindingSourceHeader;
        private BindingSource bindingSourceTurnoverItems;
        private BindingSource bindingSourceTurnoverWithDepItems;
        private BindingSource bindingSourceIncomeItems;
        private BindingSource bindingSourceIncomeWithDepItems;
        private BindingSource bindingSourceReturnItems;
        private BindingSource bindingSourceReturnWithDepItems;

        // ReSharper disable once InconsistentNaming
        private StiReportDataSource stiReportDataSource1;
        /// <summary>
        /// These are added to the report in InitializeComponent, so the layout can refer to the
        /// binding sources by their names.
        /// </summary>
        private StiReportDataSource stiReportDataSource2;
        private StiReportDataSource stiReportDataSource3;
        private StiReportDataSource stiReportDataSource4;
        private StiReportDataSource stiReportDataSource5;
        private StiReportDataSource stiReportDataSource6;
        private StiReportDataSource stiReportDataSource7;

        /// <summary>
        /// Builds the components with type-only data sources. The public constructor runs this
        /// first through this().
        /// </summary>
        protected BeerAlcoholDeclarationTemplateContainer()
        {
            InitializeComponent();
        }

        public BeerAlcoholDeclarationTemplateContainer(BeerAlcoholPrintTemplateHeader header,
            IList<BeerAlcoholTurnoverPrintTemplateItem> turnoverItems,
            IList<BeerAlcoholTurnoverWithDepPrintTemplateItem> turnoverWithDepItems,
            IList<BeerAlcoholIncomePrintTemplateItem> incomeItems,
            IList<BeerAlcoholIncomeWithDepPrintTemplateItem> incomeWithDepItems,
            IList<BeerAlcoholReturnPrintTemplateItem> returnItems,
            IList<BeerAlcoholReturnWithDepPrintTemplateItem> returnWithDepItems)
            : this()
        {
            // Replaces each type set in InitializeComponent with the real header object or row
            // list.
            bindingSourceHeader.DataSource = header;
            bindingSourceTurnoverItems.DataSource = turnoverItems;
            bindingSourceTurnoverWithDepItems.DataSource = turnoverWithDepItems;
            bindingSourceIncomeItems.DataSource = incomeItems;
            bindingSourceIncomeWithDepItems.DataSource = incomeWithDepItems;
            bindingSourceReturnItems.DataSource = returnItems;
            bindingSourceReturnWithDepItems.DataSource = returnWithDepItems;

            // Runs after the binding sources are filled and before any list is registered with the
            // report.
            SetupEngineVersionV2();
            // Each list is registered under the name of its row type. A layout loaded by a derived
            // container finds its data under the same names, because it goes through this
            // constructor.
            stiReport.RegData("BeerAlcoholPrintTemplateHeader", header);
            stiReport.RegData("BeerAlcoholTurnoverPrintTemplateItem", turnoverItems);
            stiReport.RegData("BeerAlcoholTurnoverWithDepPrintTemplateItem", turnoverWithDepItems);
            stiReport.RegData("BeerAlcoholIncomePrintTemplateItem", incomeItems);
            stiReport.RegData("BeerAlcoholIncomeWithDepPrintTemplateItem", incomeWithDepItems);
            stiReport.RegData("BeerAlcoholReturnPrintTemplateItem", returnItems);
            stiReport.RegData("BeerAlcoholReturnWithDepPrintTemplateItem", returnWithDepItems);
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each binding source is created and wrapped first, then put into BeginInit. After that
        /// the report is configured, each source is given its row type, and EndInit closes
        /// initialization. The ReportSource loaded here is the form 12 layout. Derived containers
        /// overwrite it after this constructor returns.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BeerAlcoholDeclarationTemplateContainer));
            this.bindingSourceHeader = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource1 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceHeader", this.bindingSourceHeader);
            this.bindingSourceTurnoverItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource2 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceTurnoverItems", this.bindingSourceTurnoverItems);
            this.bindingSourceTurnoverWithDepItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource3 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceTurnoverWithDepItems", this.bindingSourceTurnoverWithDepItems);
            this.bindingSourceIncomeItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource4 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceIncomeItems", this.bindingSourceIncomeItems);
            this.bindingSourceIncomeWithDepItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource5 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceIncomeWithDepItems", this.bindingSourceIncomeWithDepItems);
            this.bindingSourceReturnItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource6 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceReturnItems", this.bindingSourceReturnItems);
            this.bindingSourceReturnWithDepItems = new System.Windows.Forms.BindingSource();
            this.stiReportDataSource7 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceReturnWithDepItems", this.bindingSourceReturnWithDepItems);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverWithDepItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeWithDepItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceReturnItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceReturnWithDepItems)).BeginInit();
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
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource5);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource6);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource7);
            this.stiReport.ReportName = "Отчет";
            this.stiReport.ReportSource = resources.GetString("stiReport.ReportSource");
            // 
            // binding sources
            // 
            this.bindingSourceHeader.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholPrintTemplateHeader);
            this.bindingSourceTurnoverItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholTurnoverPrintTemplateItem);
            this.bindingSourceTurnoverWithDepItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholTurnoverWithDepPrintTemplateItem);
            this.bindingSourceIncomeItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholIncomePrintTemplateItem);
            this.bindingSourceIncomeWithDepItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholIncomeWithDepPrintTemplateItem);
            this.bindingSourceReturnItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholReturnPrintTemplateItem);
            this.bindingSourceReturnWithDepItems.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.BeerAlcoholReturnWithDepPrintTemplateItem);
            // 
            // BeerAlcoholDeclarationTemplateContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BeerAlcoholDeclarationTemplateContainer";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTurnoverWithDepItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeWithDepItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceReturnItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceReturnWithDepItems)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
