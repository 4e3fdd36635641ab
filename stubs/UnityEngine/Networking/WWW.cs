// Stand-in for the Unity engine (WWW): a real HTTP GET on a background task, through the machine's proxy settings.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly HttpClient m_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly Task<string> m_Task;

        public WWW(string url)
        {
            m_Task = Task.Run(async () =>
            {
                try { return await m_Client.GetStringAsync(url); }
                catch (Exception) { return ""; }
            });
        }

        public override bool keepWaiting { get { return !m_Task.IsCompleted; } }

        // The body of the reply; empty when there was none.
        public string text { get { return m_Task.IsCompleted ? m_Task.Result : ""; } }

        public void Dispose() { m_Client.Dispose(); }
    }
}

// UIImageGray names this namespace in its usings and uses nothing in it.
namespace UnityEngine.Networking
{
    public class UnityWebRequest { }
}
