/*
 * Test helpers that stand in for the module's surroundings. A loopback HTTP server records each
 * request with its UTF-8 body and answers through a callback. A connection records the bytes sent
 * each way instead of sending them. Factories build a form and a temporary hashes file, and a
 * WinForms timer answers modal boxes. The assembly attribute turns off parallel test runs, since
 * the tests share process-wide environment variables and the static cross-thread check flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sulakore.Communication;
using Sulakore.Habbo;
using Tangine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HabboTranslate.Tests
{
    /// <summary>
    /// A web server on 127.0.0.1 that a test starts; it keeps each request and its body.
    /// </summary>
    public class TestListener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public string Url { get; }
        /// <summary>
        /// Filled on the server's background thread, which locks on this list while adding to it.
        /// </summary>
        public List<(HttpListenerRequest Request, string Body)> Requests { get; } = new List<(HttpListenerRequest, string)>();

        /// <summary>
        /// The callback gets the request and its already-read body, and returns the status code and
        /// the text to send back as UTF-8. It runs on the server thread, one request at a time.
        /// </summary>
        public TestListener(Func<HttpListenerRequest, string, (int Status, string Body)> answer)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // HttpListener prefixes must end in a slash; this one matches every path on the port.
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // A single background thread serves requests one after another, and it does not keep
            // the test process alive.
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends the loop and
                    // the thread.
                    try { context = _listener.GetContext(); } catch (Exception) { return; }
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    // The request is logged before the answer is written, so by the time the
                    // client has its response the request is already in the list.
                    lock (Requests) Requests.Add((context.Request, body));
                    (int status, string text) = answer(context.Request, body);
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    // Closing sends the response and releases the context; until then the client
                    // keeps waiting for the body.
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Closing clears IsListening and makes the pending GetContext throw, which stops the
            // serving thread.
            _listener.Close();
        }
    }

    /// <summary>
    /// A connection as the host hands it to a module; it keeps what is sent.
    /// </summary>
    public class TestConnection : IHConnection
    {
        public string Host { get; set; } = "localhost";
        public int Port { get; set; } = 30000;
        public IPAddress Address { get; set; } = IPAddress.Loopback;
        /// <summary>
        /// ModuleHost sets this to 0 and raises both counters as it passes each packet; one test
        /// sets it to 1 by hand before its first packet.
        /// </summary>
        public int TotalIncoming { get; set; } = 1;
        public int TotalOutgoing { get; set; }
        public List<byte[]> ToServer { get; } = new List<byte[]>();
        public List<byte[]> ToClient { get; } = new List<byte[]>();

        /// <summary>
        /// Nothing goes on the wire: the bytes are kept in arrival order and the full length is
        /// reported as written. The lock matches the one ModuleHost.Sent takes while reading the
        /// list.
        /// </summary>
        public Task<int> SendToServerAsync(byte[] data)
        {
            lock (ToServer) ToServer.Add(data);
            return Task.FromResult(data.Length);
        }

        public Task<int> SendToClientAsync(byte[] data)
        {
            lock (ToClient) ToClient.Add(data);
            return Task.FromResult(data.Length);
        }
    }

    public static class Fixtures
    {
        /// <summary>
        /// A form with a connection and a game whose hashes give the header numbers.
        /// </summary>
        public static ExtensionForm Form(TestConnection connection, params (string Hash, ushort Header)[] ids)
        {
            // Each (Hash, Header) pair is handed to the game as one key-value entry.
            ExtensionForm form = new ExtensionForm { Connection = connection };
            form.ModifyGame(new HGame("PRODUCTION-TEST", ids.Select(id => new KeyValuePair<string, ushort>(id.Hash, id.Header))));
            return form;
        }

        public static string HashesFile(params string[] lines)
        {
            // Creates a new empty temp file, then overwrites it with one line per argument;
            // nothing here deletes it.
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }
    }

    /// <summary>
    /// Answers the modal boxes that the code under test raises on the calling thread.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Must run on a thread with a message loop, because a WinForms timer ticks through it. The
        /// ShowDialog loop inside action keeps the ticks coming while a box is open.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action, Action<Form> fill = null)
        {
            List<string> captions = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Every 100 ms each open modal form has its caption recorded and the optional fill
                // applied. Its DialogResult is then set, which closes it and returns that result
                // to the code that showed it.
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because closing a form changes
                    // Application.OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        captions.Add(form.Text);
                        fill?.Invoke(form);
                        form.DialogResult = answer;
                    }
                };
                timer.Start();
                // Runs synchronously. Boxes raised inside are answered in the order they open, so
                // a box that leads to a second box yields both captions.
                action();
            }
            // The timer is disposed before returning, so it no longer answers boxes raised after
            // action ends.
            return captions;
        }
    }
}
