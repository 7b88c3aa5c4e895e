// Stand-in for the host application's UI: its completion and date editor settings for grid columns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Picks an item of its DataModel: the cell is edited as text with the model's texts as suggestions,
    /// and the text is taken for the item whose text it is (or the one item whose text holds it).
    /// </summary>
    public class RepositoryItemBrarovoCompletion : RepositoryItemPopupBase
    {
        public ICompletionDataModel DataModel { get; set; }
        public object CurrentObject { get; set; }
        public bool AddIfNotExists { get; set; }
        public bool ExactNameDeletedITemsShow { get; set; }
        public int FirstColumnWidth { get; set; }
        public bool HotTrackItems { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool ShowAddButton { get; set; }
        public bool ShowEditButton { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowPopupShadow { get; set; }
        public bool SortData { get; set; }
        public bool ValidateOnEnterKey { get; set; }

        public IList<object> GetItems()
        {
            if (DataModel == null) return new List<object>();
            var items = DataModel.GetItems();
            return SortData ? items.OrderBy(DataModel.GetText, StringComparer.CurrentCultureIgnoreCase).ToList() : items;
        }

        public override DataGridViewColumn CreateGridColumn()
        {
            return new DataGridViewTextBoxColumn { CellTemplate = new CompletionCell(this) };
        }

        public override string GetDisplayText(object value)
        {
            if (DataModel != null && value != null && string.IsNullOrEmpty(DisplayFormat.FormatString))
            {
                return DataModel.GetText(value);
            }
            return base.GetDisplayText(value);
        }

        public override object ParseEditValue(object editValue, Type valueType)
        {
            var text = editValue as string;
            if (text == null)
            {
                return editValue;
            }
            text = text.Trim();
            if (text.Length == 0)
            {
                if (AllowNullInput == DefaultBoolean.False)
                {
                    throw new FormatException("Значение не может быть пустым.");
                }
                return null;
            }

            var items = GetItems();
            var exact = items.FirstOrDefault(item => string.Equals(DataModel.GetText(item), text, StringComparison.CurrentCultureIgnoreCase));
            if (exact != null)
            {
                return exact;
            }
            var found = items.Where(item => DataModel.GetText(item).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
            if (found.Count == 1)
            {
                return found[0];
            }
            throw new FormatException(found.Count == 0 ? "Не найдено: " + text : "Найдено несколько: " + text);
        }

        private class CompletionCell : DevExpress.XtraGrid.GridTextCell
        {
            private RepositoryItemBrarovoCompletion item;

            public CompletionCell()
            {
            }

            public CompletionCell(RepositoryItemBrarovoCompletion item)
            {
                this.item = item;
            }

            public override Type EditType => typeof(CompletionEditingControl);

            public override object Clone()
            {
                var clone = (CompletionCell)base.Clone();
                clone.item = item;
                return clone;
            }

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                var textBox = DataGridView.EditingControl as TextBox;
                if (textBox == null || item == null) return;
                var texts = new AutoCompleteStringCollection();
                texts.AddRange(item.GetItems().Select(item.DataModel.GetText).ToArray());
                textBox.AutoCompleteCustomSource = texts;
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }

        private class CompletionEditingControl : DataGridViewTextBoxEditingControl
        {
        }
    }

    public class RepositoryItemBrarovoDateEdit : RepositoryItemDateEdit
    {
        public bool AllowNull { get; set; }
        public bool ShowClearButton { get; set; }
    }
}
