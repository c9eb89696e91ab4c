// Stand-in for the outside web servers that the project calls, on 127.0.0.1 (port 80, or the port
// given as the first argument): Google's and DeepL's translation endpoints, each answered by
// Debian's apertium (spa-eng, eng-spa), and, for every other GET, the file at that path under
// stubs/www/ (the update server and the hotel website; for a folder, its index.json). It prints
// each request line.
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace WebStandIn
{
    public static class Program
    {
        private static string _www;

        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "80";
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "www")))
                folder = folder.Parent;
            _www = Path.Combine(folder.FullName, "www");

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/, files from " + _www);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl);
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("  " + e.Message);
                }
                context.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            if (path == "/translate_a/single")
            {
                NameValueCollection query = request.QueryString;
                string translated = Apertium(query["sl"], query["tl"], query["q"] ?? "");
                // Only English and Spanish pairs are answered; any other pair gets a 400, unlike
                // the real services, which handle many languages.
                if (translated == null)
                    Send(context, 400, "unsupported language pair");
                else
                    Send(context, 200, JsonConvert.SerializeObject(new object[] { new[] { new object[] { translated, query["q"], null, null } }, null, query["sl"] }));
            }
            else if (path == "/v2/translate" && request.HttpMethod == "POST")
            {
                NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
                string translated = Apertium(form["source_lang"], form["target_lang"], form["text"] ?? "");
                if (translated == null)
                    Send(context, 400, "unsupported language pair");
                else
                    Send(context, 200, JsonConvert.SerializeObject(new { translations = new[] { new { text = translated } } }));
            }
            else
            {
                string file = Path.GetFullPath(Path.Combine(_www, Uri.UnescapeDataString(path).TrimStart('/')));
                if (Directory.Exists(file))
                    file = Path.Combine(file, "index.json");
                if (file.StartsWith(_www) && File.Exists(file))
                    Send(context, 200, File.ReadAllBytes(file));
                else
                    Send(context, 404, "not found");
            }
        }

        /// <summary>
        /// The text translated by apertium, or null for a pair that apertium lacks; an empty or
        /// "auto" source takes the pair that ends in the target.
        /// </summary>
        private static string Apertium(string from, string to, string text)
        {
            string source = Code(from), target = Code(to);
            if (source == null && (String.IsNullOrEmpty(from) || from.ToLowerInvariant() == "auto"))
                source = target == "eng" ? "spa" : target == "spa" ? "eng" : null;
            if (source == null || target == null || source == target)
                return null;

            ProcessStartInfo info = new ProcessStartInfo("apertium", "-u " + source + "-" + target)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process process = Process.Start(info))
            {
                StreamWriter input = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false));
                input.Write(text);
                input.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.TrimEnd('\n');
            }
        }

        private static string Code(string language)
        {
            switch ((language ?? "").ToLowerInvariant())
            {
                case "en": return "eng";
                case "es": return "spa";
                default: return null;
            }
        }

        private static void Send(HttpListenerContext context, int status, string text)
        {
            Send(context, status, Encoding.UTF8.GetBytes(text));
        }

        private static void Send(HttpListenerContext context, int status, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
