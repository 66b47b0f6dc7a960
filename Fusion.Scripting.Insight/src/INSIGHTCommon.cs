using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace Fusion.Scripting.Insight {
  /// <summary>
  /// What the Insight scripts share: the system, texts translated from InsightStrings.txt and the
  /// Insight server named by InsightSettings.txt ("key=value" lines, both beside this assembly).
  /// </summary>
  public static class INSIGHTCommon {
    public static FusionSystem kSystem = new FusionSystem();

    static Dictionary<string, string> sStrings = ReadPairs("InsightStrings.txt");
    static Dictionary<string, string> sSettings = ReadPairs("InsightSettings.txt");

    static Dictionary<string, string> ReadPairs(string fileName) {
      Dictionary<string, string> pairs = new Dictionary<string, string>();
      foreach (string line in File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(INSIGHTCommon).Assembly.Location), fileName))) {
        int at = line.IndexOf('=');
        if (at > 0) {
          pairs[line.Substring(0, at)] = line.Substring(at + 1);
        }
      }
      return pairs;
    }

    /// <summary>
    /// An unknown key comes back as it is.
    /// </summary>
    public static string Translate(string key) {
      string text;
      return sStrings.TryGetValue(key, out text) ? text : key;
    }

    public static bool ConfirmAbortChanges() {
      return Ask("AbortChangesQuestion");
    }

    public static bool RoomOpenedFailure() {
      return Ask("RoomOpenFailureQuestion");
    }

    static bool Ask(string questionKey) {
      return MessageBox.Show(Translate(questionKey), Translate("InsightCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }

    /// <summary>
    /// Milliseconds to wait on the Insight server.
    /// </summary>
    public static int GetSocketTimeout() {
      return int.Parse(sSettings["Timeout"]);
    }

    /// <summary>
    /// Sends the Insight server one line "code TAB command TAB room name TAB data" and, unless noWait,
    /// puts its one-line answer in result. False when the server can't be reached or doesn't answer
    /// within timeout ms; showError then tells the user too.
    /// </summary>
    public static bool SendSocketMessage(Room room, int code, string command, string data, ref string result, bool noWait, int timeout, bool showError) {
      try {
        using (TcpClient client = new TcpClient()) {
          if (!client.ConnectAsync(sSettings["Host"], int.Parse(sSettings["Port"])).Wait(timeout)) {
            throw new SocketException((int)SocketError.TimedOut);
          }
          client.ReceiveTimeout = timeout;
          byte[] message = Encoding.UTF8.GetBytes(code + "\t" + command + "\t" + room.Name + "\t" + data + "\n");
          client.GetStream().Write(message, 0, message.Length);
          if (!noWait) {
            result = new StreamReader(client.GetStream(), Encoding.UTF8).ReadLine();
            if (result == null) {
              throw new IOException("no answer");
            }
          }
        }
        return true;
      } catch (Exception e) when (e is AggregateException || e is SocketException || e is IOException) {
        kSystem.OutputDebugStringA("SendSocketMessage " + command + ": " + e.GetBaseException().Message);
        if (showError) {
          MessageBox.Show(Translate("SendFailed") + " " + e.GetBaseException().Message, Translate("InsightCaption"));
        }
        return false;
      }
    }
  }
}
