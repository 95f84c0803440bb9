// Stand-in for the vendor's web portal. The parts reach it through http_proxy=http://127.0.0.1:PORT,
// so requests arrive proxy-style (absolute URL in the request line); only the path's file name is used,
// whatever the host. Licence queries are always refused.
// Files written in the current working folder:
//   VendorPortal.log          - one line per appuseregistry.php call (UTC timestamp + query string)
//   VendorPortal.layers.txt   - stored standard layer names, "key<TAB>layerName", last line wins
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class Portal : IDisposable
{
    const string Refusal = "REFUSED: no licence is granted by this stand-in";
    static readonly string[] LicenceFiles = { "sentinel.php", "sentinel2.php", "licenseStatus.php",
        "aseSentinel.php", "aseSentinel2.php", "aseLicenseStatus.php" };

    readonly TcpListener listener;
    readonly string logPath = Path.GetFullPath("VendorPortal.log");
    readonly string layersPath = Path.GetFullPath("VendorPortal.layers.txt");
    readonly Dictionary<string, string> layers = new Dictionary<string, string>();
    readonly object gate = new object();
    Thread acceptThread;
    volatile bool stopping;

    public Portal(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        if (File.Exists(layersPath))
            foreach (var line in File.ReadAllLines(layersPath))
            {
                var parts = line.Split(new[] { '\t' }, 2);
                if (parts.Length == 2) layers[parts[0]] = parts[1];
            }
    }

    public int Port { get; private set; }

    public void Start()
    {
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "VendorPortal" };
        acceptThread.Start();
    }

    public void Dispose()
    {
        stopping = true;
        listener.Stop();
    }

    void AcceptLoop()
    {
        while (!stopping)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception) { if (stopping) return; continue; }
            ThreadPool.QueueUserWorkItem(_ => Serve(client));
        }
    }

    void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                client.ReceiveTimeout = 10000;
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                if (string.IsNullOrEmpty(requestLine)) return;
                while (!string.IsNullOrEmpty(reader.ReadLine())) { } // headers are not needed
                var fields = requestLine.Split(' ');
                string target = fields.Length > 1 ? fields[1] : "/";
                int status = 200;
                string body = Answer(target, ref status);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                string head = "HTTP/1.1 " + (status == 200 ? "200 OK" : "404 Not Found") + "\r\n" +
                    "Content-Type: text/plain; charset=utf-8\r\nContent-Length: " + bytes.Length +
                    "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
            catch (Exception) { } // a broken client connection is not our problem
        }
    }

    string Answer(string target, ref int status)
    {
        // Absolute URL (proxy style) or plain path: keep only path and query.
        int scheme = target.IndexOf("://", StringComparison.Ordinal);
        if (scheme >= 0)
        {
            int slash = target.IndexOf('/', scheme + 3);
            target = slash >= 0 ? target.Substring(slash) : "/";
        }
        int q = target.IndexOf('?');
        string path = q >= 0 ? target.Substring(0, q) : target;
        string query = q >= 0 ? target.Substring(q + 1) : "";
        string file = path.Substring(path.LastIndexOf('/') + 1);
        var args = ParseQuery(query);

        if (Array.Exists(LicenceFiles, f => string.Equals(f, file, StringComparison.OrdinalIgnoreCase)))
            return Refusal;
        lock (gate)
        {
            switch (file.ToLowerInvariant())
            {
                case "appuseregistry.php":
                    File.AppendAllText(logPath, DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") + " " + Clean(query) + Environment.NewLine);
                    return "RECORDED";
                case "putstandardlayername.php":
                    string key = LayerKey(args), name = Clean(Get(args, "layerName"));
                    layers[key] = name;
                    File.AppendAllText(layersPath, key + "\t" + name + Environment.NewLine);
                    return "STORED";
                case "getstandardlayername.php":
                    string found;
                    return layers.TryGetValue(LayerKey(args), out found) ? found : "";
            }
        }
        status = 404;
        return "Not found";
    }

    static string LayerKey(Dictionary<string, string> a)
    {
        return Clean(Get(a, "serial") + "|" + Get(a, "pId") + "|" + Get(a, "code"));
    }

    static string Get(Dictionary<string, string> a, string name)
    {
        string v;
        return a.TryGetValue(name, out v) ? v : "";
    }

    static string Clean(string s) { return s.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '); }

    static Dictionary<string, string> ParseQuery(string query)
    {
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var pair in query.Split('&'))
        {
            if (pair.Length == 0) continue;
            int eq = pair.IndexOf('=');
            string k = eq >= 0 ? pair.Substring(0, eq) : pair, v = eq >= 0 ? pair.Substring(eq + 1) : "";
            result[Uri.UnescapeDataString(k.Replace('+', ' '))] = Uri.UnescapeDataString(v.Replace('+', ' '));
        }
        return result;
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8787;
        var portal = new Portal(port);
        portal.Start();
        Console.WriteLine("VendorPortal listening on 127.0.0.1:" + portal.Port);
        Thread.Sleep(Timeout.Infinite);
    }
}
