// Stand-in for the host application's UI: its buttons, text editors and their grid settings.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    public enum ActiveButtonType
    {
        Default
    }

    /// <summary>A button of a tab's action bar.</summary>
    public class ActiveButton : SimpleButton
    {
        public Control[] SubscribedControls { get; set; }

        public ActiveButtonType Type { get; set; }
    }

    /// <summary>The kind of number a text editor takes.</summary>
    public enum DataType
    {
        Decimal,
        Double,
        Volume
    }

    public class BrarovoTextEdit : TextEdit
    {
        public bool DisableValidationOnLostFocus { get; set; }
    }

    /// <summary>Number editor settings: refuses negative numbers unless allowed, and numbers below a MinDecimalValue above zero.</summary>
    public class RepositoryItemBrarovoTextEdit : RepositoryItemTextEdit
    {
        public bool AllowNegativNumber { get; set; }

        public DataType DataType { get; set; }

        public decimal MinDecimalValue { get; set; }

        public override object ParseEditValue(object editValue, Type valueType)
        {
            var value = base.ParseEditValue(editValue, valueType);
            if (value == null && AllowNullInput == DefaultBoolean.False && Nullable.GetUnderlyingType(valueType) != null)
            {
                value = Activator.CreateInstance(Nullable.GetUnderlyingType(valueType));
            }
            if (value is IConvertible && !(value is string) && !(value is DateTime))
            {
                var number = Convert.ToDecimal(value);
                if (!AllowNegativNumber && number < 0 || MinDecimalValue > 0 && number < MinDecimalValue)
                {
                    throw new FormatException("Недопустимое значение: " + number);
                }
            }
            return value;
        }
    }
}
