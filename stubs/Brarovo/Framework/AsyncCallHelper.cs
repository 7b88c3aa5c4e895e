// Stand-in for the host application's async call helper (Brarovo.UI.Common.Helpers): runs a server call and tells of failures.
using System;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using log4net;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>Runs the call on the calling thread (the stand-in server is local); on failure logs and shows the error and returns false.</summary>
    public class AsyncCallHelper<T> : IAsyncCallHelper<T>
    {
        private static readonly ILog Log = LogFactory.Instance.GetLogger<AsyncCallHelper<T>>();

        private readonly Control parent;

        public AsyncCallHelper()
        {
        }

        public AsyncCallHelper(Control parent)
        {
            this.parent = parent;
        }

        public T Value { get; private set; }

        public bool Call(ServiceCall<T> call) => Call(call, false);

        /// <summary>The stand-in server answers at once, so no progress is shown whatever <paramref name="showProgress"/> says.</summary>
        public bool Call(ServiceCall<T> call, bool showProgress)
        {
            try
            {
                Value = call.Invoke();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                GuiUtil.ShowErrorMessage(parent, "Ошибка при обращении к серверу: " + ex.Message);
                return false;
            }
        }
    }
}
