// Stand-in for the host application's UI: a modal dialog that runs a long task on a BackgroundWorker.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brarovo.UI.Common.Controls
{
    public class LongTaskDialog : Form
    {
        private readonly BackgroundWorker worker = new BackgroundWorker();
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button cancelButton = new Button { Text = "Отмена", Dock = DockStyle.Bottom, Enabled = false };
        private object argument;
        private RunWorkerCompletedEventArgs completed;

        public LongTaskDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 110);
            Controls.Add(label);
            Controls.Add(cancelButton);
            cancelButton.Click += (s, e) => worker.CancelAsync();
            worker.DoWork += (s, e) => DoWork?.Invoke(this, e);
            worker.RunWorkerCompleted += (s, e) =>
            {
                completed = e;
                Close();
            };
        }

        public event DoWorkEventHandler DoWork;

        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string MessageText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public bool SupportsCancellation
        {
            get { return worker.WorkerSupportsCancellation; }
            set { worker.WorkerSupportsCancellation = cancelButton.Enabled = value; }
        }

        /// <summary>Runs DoWork with the argument while the dialog is shown, then raises RunWorkerCompleted.</summary>
        public DialogResult ShowDialog(object argument)
        {
            this.argument = argument;
            var result = ShowDialog();
            if (completed != null)
            {
                RunWorkerCompleted?.Invoke(this, completed);
            }
            return result;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            worker.RunWorkerAsync(argument);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The dialog stays until the work is done.
            e.Cancel = completed == null;
            base.OnFormClosing(e);
        }
    }
}
