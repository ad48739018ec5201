// Stand-in for the generated SOAP client proxies (account services, stats, Salesforce) in SyraLin's build:
// shared helpers. Work runs on the thread pool; the completed event is raised the way generated
// proxies raise it, through the AsyncOperation of the caller's SynchronizationContext.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace SyraLin.WebServicesStandIn
{
    internal static class StandIn
    {
        public delegate void Done<T>(T result, Exception error, object userState);

        public static void Run<T>(object userState, Func<T> work, Done<T> done)
        {
            AsyncOperation op = AsyncOperationManager.CreateOperation(userState);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                T result = default(T);
                Exception error = null;
                try { result = work(); }
                catch (Exception ex) { error = ex; }
                op.PostOperationCompleted(s => done(result, error, userState), null);
            });
        }

        /// <summary>A file or folder named by an environment variable, else under the user's local app data.</summary>
        public static string DataPath(string variable, string name)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            if (!string.IsNullOrEmpty(path)) return path;
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SyraLin"), name);
        }
    }

    /// <summary>Completed-event arguments carrying one result, like those of generated proxies.</summary>
    public class ResultEventArgs<T> : AsyncCompletedEventArgs
    {
        private readonly T _result;
        public ResultEventArgs(T result, Exception error, object userState) : base(error, false, userState) { _result = result; }
        public T Result { get { RaiseExceptionIfNecessary(); return _result; } }
    }
}
