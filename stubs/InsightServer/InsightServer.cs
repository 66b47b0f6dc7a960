// Stand-in for the Insight server that INSIGHTCommon.SendSocketMessage (Fusion.Scripting.Insight)
// talks to: a TCP listener on 127.0.0.1 at the port of InsightSettings.txt (beside this exe, or the
// file given as the first argument). A message is one line "code TAB command TAB room name TAB data";
// each is printed and answered with one line "OK <code> <command>".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class InsightServer
{
    static void Main(string[] args)
    {
        String settings = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InsightSettings.txt");
        int port = int.Parse(File.ReadAllLines(settings).First(line => line.StartsWith("Port=")).Substring(5));
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("InsightServer listening on 127.0.0.1:" + port);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                try
                {
                    String line = new StreamReader(client.GetStream(), Encoding.UTF8).ReadLine();
                    if (line == null)
                        continue;
                    String[] fields = (line + "\t\t\t").Split('\t');
                    Console.WriteLine("code " + fields[0] + " command " + fields[1] + " room " + fields[2] + " data " + fields[3]);
                    byte[] answer = Encoding.UTF8.GetBytes("OK " + fields[0] + " " + fields[1] + "\n");
                    client.GetStream().Write(answer, 0, answer.Length);
                }
                catch (IOException e)
                {
                    Console.WriteLine("connection lost: " + e.Message);
                }
            }
        }
    }
}
