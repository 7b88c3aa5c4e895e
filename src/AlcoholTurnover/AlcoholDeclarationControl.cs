/*
 * Base user control for one department's declaration. Subclasses override InitModel to attach a
 * model adapter, and the controller later reads the adapter's model. SetIncomeBalance writes
 * opening balances by alcohol class and producer into that model's turnover records, adding
 * records for pairs that are not there yet. At design time the constructor stops after
 * InitializeComponent, so the logger and paint styles are not set up.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Brarovo.Data;
using Brarovo.Framework.Common;

using log4net;

using Brarovo.UI.Common.Helpers;
using DevExpress.XtraEditors;
using Brarovo.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    
    public class AlcoholDeclarationControl : XtraUserControl
    {
        /// <summary>
        /// Stays null unless a subclass assigns it, since the base InitModel does nothing.
        /// SetIncomeBalance dereferences it without a check.
        /// </summary>
        protected IModelAdapter modelAdapter;
        public IModelAdapter ModelAdapter
        {
            get { return modelAdapter; }
        }

        /// <summary>
        /// Set only by subclasses. The controller reads Department.Id to choose this control's
        /// model, so it must be set before that happens.
        /// </summary>
        public DepartmentEntityEx Department { get; protected set; }
        public EgaisOrganizationInfo EgaisOrganization { get; protected set; }

        public AlcoholDeclarationControl()
        {
            InitializeComponent();

            // Returning here leaves Log null, which is acceptable only because the designer never
            // calls SetIncomeBalance.
            if (VsHelper.IsDesigntime)
            {
                return;
            }

            Log = LogFactory.Instance.GetLogger<AlcoholDeclarationControl>();
            SetStyle(ControlStyles.ContainerControl, true);
            // Double buffering, with all painting done in WM_PAINT, to reduce flicker while
            // redrawing.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        private readonly ILog Log;
        private IContainer components = null;

        public virtual void InitModel(IModelAdapter adapter)
        {
        }

        public virtual void SetIncomeBalance(System.Collections.Generic.Dictionary<AlcoholClass, System.Collections.Generic.Dictionary<User, decimal>> balance)
        {

            // New records are added straight into this collection, so they become part of the
            // model itself.
            System.Collections.Generic.ICollection<AlcoholTurnoverItem> turnoverRecords = modelAdapter.GetModel<AlcoholDeclarationModel>().TurnoverRecords;
            if (turnoverRecords == null)
            {
                GuiUtil.ShowWarningMessage(this, Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.AlcoholDeclarationControlSetIncomeBalanceMessage, false);
                Log.Error("Turnover is missing");
                return;
            }

            // All balances are zeroed first, so records missing from the new balance end at zero
            // rather than keeping an old value.
            foreach (AlcoholTurnoverItem turnoverItem in turnoverRecords)
            {
                turnoverItem.InitialBalance = decimal.Zero;
            }

            foreach (var pair in balance)
            {
                AlcoholClass alcoholClass = pair.Key;

                foreach (var producerPair in pair.Value)
                {
                    User producer = producerPair.Key;

                    // The static Equals treats two nulls as equal. If duplicate records exist,
                    // only the first one found is updated.
                    var turnoverItem = turnoverRecords.FirstOrDefault
                    (
                        record => Equals(record.AlcoholClass, alcoholClass) &&
                        Equals(record.Producer, producer)
                    );

                    if (turnoverItem == null)
                    {
                        // A new record is tied to this control's department.
                        turnoverItem = new AlcoholTurnoverItem(alcoholClass, producer, Department);
                        turnoverRecords.Add(turnoverItem);
                    }

                    // Example: with balance {A: {P: 12.5}} and records A/P and B/Q, A/P ends at
                    // 12.5 and B/Q at 0.
                    turnoverItem.InitialBalance = producerPair.Value;
                }
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // AlcoholDeclarationControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AlcoholDeclarationControl";
            this.Size = new System.Drawing.Size(367, 348);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
