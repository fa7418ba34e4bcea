// Stand-in for the rate feed (quotes.csv) and the maker's version address (ProductVersion.ashx), which
// can't be reached here. It listens on 127.0.0.1 and answers requests in proxy form, so the program
// reaches it through http_proxy with its web addresses unchanged.
//   mono WebServices.exe PORT RATES-FILE VERSION
// RATES-FILE holds lines "CODE VALUE": how many units of CODE one unit of a common currency buys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServices
{
    public static class Program
    {
        static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Serve(listener, LoadValues(args[1]), args[2]);
        }

        public static Dictionary<string, decimal> LoadValues(string path)
        {
            Dictionary<string, decimal> values = new Dictionary<string, decimal>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                    values[parts[0]] = decimal.Parse(parts[1], CultureInfo.InvariantCulture);
            }
            return values;
        }

        /// <summary>Answers one request at a time until the listener is stopped.</summary>
        public static void Serve(TcpListener listener, Dictionary<string, decimal> values, string version)
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }

                    string status = "200 OK", body;
                    Uri uri;
                    if (request.Length < 2 || !Uri.TryCreate(request[1], UriKind.Absolute, out uri))
                    {
                        status = "400 Bad Request";
                        body = string.Empty;
                    }
                    else if (uri.AbsolutePath.EndsWith("/quotes.csv"))
                        body = Quotes(uri.Query, values);
                    else if (uri.AbsolutePath.EndsWith("/ProductVersion.ashx"))
                        body = version;
                    else
                    {
                        status = "404 Not Found";
                        body = string.Empty;
                    }

                    byte[] content = Encoding.ASCII.GetBytes(body);
                    byte[] head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.0 {0}\r\nContent-Type: text/plain\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", status, content.Length));
                    stream.Write(head, 0, head.Length);
                    stream.Write(content, 0, content.Length);
                }
            }
        }

        /// <summary>One line "FROMTO=X",RATE for each s=FROMTO=X pair whose two codes are known.</summary>
        static string Quotes(string query, Dictionary<string, decimal> values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Match pair in Regex.Matches(query, @"[?&]s=([A-Z]{3})([A-Z]{3})=X"))
            {
                string from = pair.Groups[1].Value, to = pair.Groups[2].Value;
                if (values.ContainsKey(from) && values.ContainsKey(to))
                    sb.AppendFormat(CultureInfo.InvariantCulture, "\"{0}{1}=X\",{2:0.####}\r\n", from, to, values[to] / values[from]);
            }
            return sb.ToString();
        }
    }
}
