// Stand-in for the DevExpress library (DevExpress.XtraEditors with .Controls, .Mask, .Repository): plain Windows Forms controls holding what the designers set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Has only four of the mask kinds; the DevExpress MaskType also has others, such as Simple and
    /// Regular.
    /// </summary>
    public enum MaskType { None, DateTime, Numeric, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Plus }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// Both constructors ignore every argument. The DevExpress EditorButton keeps them as its
        /// Kind, Caption, Width, Enabled, Visible and other properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) { }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>The items of a combo box: any objects, shown by their display format or ToString.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(IEnumerable items)
        {
            foreach (var item in items) Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        private void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Items.Add(i); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor, kept apart from it: standalone editors have one as Properties, grid columns take one as ColumnEdit.
    /// In the grid: CreateGridColumn gives the Windows Forms column that edits the cells; the grid formats cells by
    /// GetDisplayText (unless the column has a DisplayFormat of its own) and turns typed text into a value by ParseEditValue.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool ReadOnly { get; set; }

        /// <summary>Raised when a change needs the editors (and grid columns) built from these settings to be rebuilt.</summary>
        public event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        public virtual void BeginInit() { }
        public virtual void EndInit() { OnPropertiesChanged(); }

        /// <summary>
        /// The DevExpress RepositoryItem has no such method. Its grid is XtraGrid, which edits and
        /// draws cells through the repository item itself, not through a Windows Forms DataGridView
        /// column as this stub does.
        /// </summary>
        public virtual DataGridViewColumn CreateGridColumn() { return new DataGridViewTextBoxColumn(); }

        public virtual string GetDisplayText(object value) { return DisplayFormat.GetDisplayText(value); }

        /// <summary>Turns what the user typed into a value of the bound type; empty text gives null (or the type's default).</summary>
        public virtual object ParseEditValue(object editValue, Type valueType)
        {
            if (valueType == null || valueType == typeof(object) || editValue == null || valueType.IsInstanceOfType(editValue))
                return editValue;
            var text = Convert.ToString(editValue, CultureInfo.CurrentCulture);
            var underlying = Nullable.GetUnderlyingType(valueType);
            if (string.IsNullOrWhiteSpace(text))
                return underlying != null || !valueType.IsValueType ? null : Activator.CreateInstance(valueType);
            var type = underlying ?? valueType;
            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
                text = text.Replace(" ", "").Replace("\u00A0", "").Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    .Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text.Trim());
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        /// <summary>
        /// The buttons are only stored: nothing in this stub draws them or reacts to them.
        /// DevExpress shows them inside the editor.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        /// <summary>In the grid: a drop-down list of Items.</summary>
        public override DataGridViewColumn CreateGridColumn()
        {
            var column = new DataGridViewComboBoxColumn { CellTemplate = new ComboBoxCell(), DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox, FlatStyle = FlatStyle.Flat };
            foreach (var item in Items) column.Items.Add(item);
            return column;
        }

        /// <summary>Takes the chosen text back to the item it shows.</summary>
        private class ComboBoxCell : DataGridViewComboBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                foreach (var item in Items) if (Equals(Convert.ToString(item), formattedValue) || Equals(item, formattedValue)) return item;
                return null;
            }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = EditFormat.FormatString = "d";
        }

        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public bool IsFloatValue { get; set; } = true;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = "";
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft }
    public enum DropDownArrowStyle { Default, Show }

    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        /// <summary>
        /// Appearance is stored but never applied to the label. DevExpress draws the label's font
        /// and colours from it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButton : Button
    {
        private ImageLocation imageLocation;

        /// <summary>
        /// Appearance is stored but never applied to the button. DevExpress draws the button with
        /// it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>MiddleLeft draws the image beside the caption, before it.</summary>
        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
            }
        }
    }

    /// <summary>A button that drops down its DropDownControl (a PopupMenu) when clicked.</summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public object DropDownControl { get; set; }

        /// <summary>
        /// Every click both raises Click and drops the menu. In DevExpress, by default only the
        /// arrow part drops the menu, and a click on the rest of the button just raises Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (DropDownControl as XtraBars.PopupMenu)?.ShowPopup(this, new Point(0, Height));
        }
    }

    /// <summary>A text box whose EditValue is the typed text, or the value set by code (shown through the display format).</summary>
    public class TextEdit : TextBox
    {
        private object editValue;
        private bool settingText;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            PropertiesCore = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        internal RepositoryItemTextEdit PropertiesCore { get; }
        public RepositoryItemTextEdit Properties => PropertiesCore;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                settingText = true;
                try { Text = PropertiesCore.DisplayFormat.IsEmpty ? Convert.ToString(value) : PropertiesCore.DisplayFormat.GetDisplayText(value); }
                finally { settingText = false; }
            }
        }

        /// <summary>
        /// Typing is not held to Properties.Mask here, whereas the DevExpress TextEdit checks each
        /// keystroke against the mask. This stub also raises no EditValueChanged, which the
        /// DevExpress editor has. A Numeric mask only turns text that parses into a decimal
        /// EditValue: "12,5" in a culture whose decimal separator is a comma gives 12.5m. Text such
        /// as "abc" stays as the string.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            editValue = Text;
            if (PropertiesCore.Mask.MaskType == MaskType.Numeric && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
                editValue = number;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyProperties();
        }

        protected virtual void ApplyProperties()
        {
            if (PropertiesCore.MaxLength > 0) MaxLength = PropertiesCore.MaxLength;
            ReadOnly = PropertiesCore.ReadOnly;
        }
    }

    /// <summary>A combo box over Properties.Items; EditValue is the chosen item.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            FormattingEnabled = true;
            Properties.Items.CollectionChanged += (s, e) => SyncItems();
            Properties.PropertiesChanged += (s, e) => DropDownStyle =
                Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Format += (s, e) => { if (!Properties.DisplayFormat.IsEmpty) e.Value = Properties.DisplayFormat.GetDisplayText(e.ListItem); };
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        public event EventHandler EditValueChanged;

        public bool IsPopupOpen => DroppedDown;

        public object EditValue
        {
            get => SelectedIndex >= 0 ? SelectedItem : (DropDownStyle == ComboBoxStyle.DropDown && Text.Length > 0 ? Text : null);
            set
            {
                if (value != null && !Items.Contains(value) && DropDownStyle == ComboBoxStyle.DropDown) { SelectedIndex = -1; Text = Convert.ToString(value); }
                else SelectedItem = value;
            }
        }

        private void SyncItems()
        {
            var selected = SelectedItem;
            BeginUpdate();
            Items.Clear();
            foreach (var item in Properties.Items) Items.Add(item);
            EndUpdate();
            if (selected != null && Items.Contains(selected)) SelectedItem = selected;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The edited text changes the value too: a text other than the chosen item's drops the choice.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (SelectedIndex >= 0 && Text != GetItemText(SelectedItem)) SelectedIndex = -1;
            else EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.PropertiesChanged += (s, e) => Text = Properties.Caption;
            AutoSize = true;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        protected override void OnCreateControl() { base.OnCreateControl(); if (!string.IsNullOrEmpty(Properties.Caption)) Text = Properties.Caption; }
    }

    /// <summary>A numeric up-down; EditValue is a decimal (an integer when IsFloatValue is off).</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public object EditValue
        {
            get => Properties.IsFloatValue ? (object)Value : (int)Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value ?? 0m)));
        }

        private void ApplyProperties()
        {
            // The limits apply only when MaxValue is above MinValue. Otherwise NumericUpDown keeps
            // its own range of 0 to 100. In DevExpress, MinValue and MaxValue both 0 leave the
            // value unbounded. Here the default range clamps instead: setting EditValue to 250
            // gives Math.Min(100, 250), so the value becomes 100.
            if (Properties.MaxValue > Properties.MinValue) { Minimum = Properties.MinValue; Maximum = Properties.MaxValue; }
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
        }

        protected override void OnCreateControl() { base.OnCreateControl(); ApplyProperties(); }
    }

    /// <summary>A row of radio buttons, one per Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Panel
    {
        private object editValue;

        public RadioGroup()
        {
            Properties.Items.CollectionChanged += (s, e) => BuildButtons();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (RadioButton button in Controls) button.Checked = Equals(((RadioGroupItem)button.Tag).Value, value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void BuildButtons()
        {
            Controls.Clear();
            var x = 4;
            foreach (var item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, Tag = item, AutoSize = true, Location = new Point(x, 4), Checked = Equals(item.Value, editValue) };
                button.CheckedChanged += (s, e) => { var b = (RadioButton)s; if (b.Checked) EditValue = ((RadioGroupItem)b.Tag).Value; };
                Controls.Add(button);
                x += button.PreferredSize.Width + 12;
            }
        }
    }
}
