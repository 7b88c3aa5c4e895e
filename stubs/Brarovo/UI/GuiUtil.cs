// Stand-in for the host application's UI: its message boxes.
using System.Windows.Forms;

namespace Brarovo.UI.Common.Helpers
{
    public static class GuiUtil
    {
        public static void ShowInfoMessage(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMessage(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarningMessage(IWin32Window owner, string text, bool unused)
        {
            ShowMessageBox(owner, text, "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowYesCancelMessageBox(IWin32Window owner, string text)
        {
            return ShowMessageBox(owner, text, "Подтверждение", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
