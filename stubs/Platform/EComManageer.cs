// Stand-in for the vision platform's communication manager, which is not in the repository: its
// links are real TCP connections to devices, each opened when the first text is sent on it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace EasyVision.Common.communacation
{
    public static class EComManageer
    {
        /// <summary>
        /// The links by name; the platform fills it from its settings.
        /// </summary>
        public static Dictionary<string, ECommunacation> s_ECommunacationDic = new Dictionary<string, ECommunacation>();

        /// <summary>
        /// Sets how long GetEcomRecStr waits for a reply: time milliseconds when enabled, else until
        /// a reply arrives or StopRecStrSignal ends the wait.
        /// </summary>
        public static void Settimeoutsends(string name, bool enabled, int time)
        {
            EComManageer.s_ECommunacationDic[name].Timeout = enabled ? time : Timeout.Infinite;
        }

        public static void SendStr(string name, string text)
        {
            EComManageer.s_ECommunacationDic[name].Send(text);
        }

        /// <summary>
        /// Hands out what the device sent next, or null when the wait ended with none.
        /// </summary>
        public static void GetEcomRecStr(string name, out string text)
        {
            text = EComManageer.s_ECommunacationDic[name].Receive();
        }

        public static void StopRecStrSignal(string name)
        {
            EComManageer.s_ECommunacationDic[name].Stop.Cancel();
        }
    }

    /// <summary>
    /// One link: a TCP connection to a device at a host and port.
    /// </summary>
    public class ECommunacation
    {
        internal int Timeout = System.Threading.Timeout.Infinite;

        internal CancellationTokenSource Stop = new CancellationTokenSource();

        private readonly string host;

        private readonly int port;

        private TcpClient client;

        private readonly BlockingCollection<string> received = new BlockingCollection<string>();

        public ECommunacation(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        internal void Send(string text)
        {
            if (this.client == null)
            {
                this.client = new TcpClient(this.host, this.port);
                new Thread(this.Read) { IsBackground = true }.Start();
            }
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            this.client.GetStream().Write(bytes, 0, bytes.Length);
        }

        internal string Receive()
        {
            string text = null;
            try
            {
                this.received.TryTake(out text, this.Timeout, this.Stop.Token);
            }
            catch (OperationCanceledException)
            {
                this.Stop = new CancellationTokenSource();
            }
            return text;
        }

        private void Read()
        {
            byte[] buffer = new byte[1024];
            int count;
            try
            {
                while ((count = this.client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    this.received.Add(Encoding.ASCII.GetString(buffer, 0, count).TrimEnd('\r'));
                }
            }
            catch (IOException)
            {
                // The device closed the connection; nothing more will arrive on it.
            }
        }
    }
}
