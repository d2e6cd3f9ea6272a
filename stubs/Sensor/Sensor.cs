// Stand-in for the thickness sensor, a device that is not in the repository: it listens on
// 127.0.0.1 and answers each command that ends in \r with the next reply of its list, then stays
// silent once the list is used up. Start it as: Sensor PORT REPLY...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace Stubs
{
    public class Sensor
    {
        private readonly TcpListener listener;

        private readonly Queue<string> replies;

        public Sensor(int port, IEnumerable<string> replies)
        {
            this.replies = new Queue<string>(replies);
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.listener.Start();
            new Thread(this.Listen) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client = this.listener.AcceptTcpClient();
                new Thread(() => this.Answer(client)) { IsBackground = true }.Start();
            }
        }

        private void Answer(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StringBuilder command = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b != '\r')
                {
                    command.Append((char)b);
                    continue;
                }
                Console.WriteLine("received: " + command);
                command.Clear();
                string reply;
                lock (this.replies)
                {
                    if (this.replies.Count == 0)
                    {
                        continue;
                    }
                    reply = this.replies.Dequeue();
                }
                byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r");
                stream.Write(bytes, 0, bytes.Length);
                Console.WriteLine("sent: " + reply);
            }
        }

        public static void Main(string[] args)
        {
            new Sensor(int.Parse(args[0]), args.Skip(1));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
