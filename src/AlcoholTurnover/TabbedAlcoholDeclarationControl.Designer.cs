using DevExpress.XtraTab;

namespace Brarovo.UI.AlcoholTurnover
{
    partial class TabbedAlcoholDeclarationControl
    {
        private System.ComponentModel.IContainer components = null;

        private XtraTabControl xtraTabControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.Size = new System.Drawing.Size(436, 398);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.Text = "xtraTabControl1";
            // 
            // TabbedAlcoholDeclarationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Name = "TabbedAlcoholDeclarationControl";
            this.Size = new System.Drawing.Size(436, 398);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
