using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using exchangeNORNENIADirectArchiveWS;
using Xunit;

namespace exchangeNORNENIADirectArchiveWS.Tests
{
    /// <summary>A direct-archive SOAP endpoint on 127.0.0.1: it reads the eight HandleMsg arguments and
    /// answers true, or a SOAP fault when no user is given.</summary>
    public sealed class DirectArchiveEndpoint : IDisposable
    {
        const string Ns = "http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/";
        readonly HttpListener listener = new HttpListener();
        public string Url;
        public string LastCall;

        public DirectArchiveEndpoint()
        {
            // Free-port step: the port is released so HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/exchangeNORNENIADirectArchiveWS/DirectArchive.asmx";
            // The prefix covers the whole port, so the .asmx path in Url is served.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // A background thread does not keep the test process alive. Closing the listener makes
            // GetContext throw, which ends the loop.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                var request = new XmlDocument();
                request.Load(ctx.Request.InputStream);
                var ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("d", Ns);
                // Arguments are matched by element name in the service namespace, so their order
                // does not matter. A missing one is recorded with an empty value.
                XmlNode call = request.SelectSingleNode("//d:HandleMsg", ns);
                string[] names = { "action", "MBXID", "url", "otherParameters", "archiveMethod", "bodyAsContent", "useHTMLBody", "currentUser" };
                var sb = new StringBuilder();
                foreach (string n in names)
                    sb.Append(n).Append('=').Append(call.SelectSingleNode("d:" + n, ns)?.InnerText).Append(';');
                LastCall = sb.ToString();
                // The tests pass a null user and expect this fault, so the proxy leaves a null
                // string argument out of the request.
                string body = call.SelectSingleNode("d:currentUser", ns) == null
                    ? "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>no user</faultstring></soap:Fault>"
                    : "<HandleMsgResponse xmlns='" + Ns + "'><HandleMsgResult>true</HandleMsgResult></HandleMsgResponse>";
                byte[] answer = Encoding.UTF8.GetBytes("<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                // SOAP 1.1 sends a fault with status 500, which the proxy raises as a
                // SoapException.
                ctx.Response.StatusCode = body.StartsWith("<soap:Fault") ? 500 : 200;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }

    public class DirectArchiveWSTests
    {
        [Fact]
        public void HandleMsgSendsTheItemSync()
        {
            using (var endpoint = new DirectArchiveEndpoint())
            {
                var ws = new DirectArchiveWS { Url = endpoint.Url };
                Assert.True(ws.HandleMsg(1, 42, "file://./backofficestorage/x/Inbox/a.EML", "cat=7", 2, true, false, "DOMAIN\\anna"));
                // The bool arguments arrive as lower-case xsd:boolean text.
                Assert.Equal("action=1;MBXID=42;url=file://./backofficestorage/x/Inbox/a.EML;otherParameters=cat=7;archiveMethod=2;bodyAsContent=true;useHTMLBody=false;currentUser=DOMAIN\\anna;", endpoint.LastCall);
                Assert.ThrowsAny<SoapException>(() => ws.HandleMsg(1, 42, "u", "", 0, false, true, null));
            }
        }

        [Fact]
        public void HandleMsgAsyncRaisesCompletedWithTheResultOrError()
        {
            using (var endpoint = new DirectArchiveEndpoint())
            {
                var ws = new DirectArchiveWS { Url = endpoint.Url };
                HandleMsgCompletedEventArgs done = null;
                var signal = new ManualResetEvent(false);
                ws.HandleMsgCompleted += (s, e) => { done = e; signal.Set(); };

                // The last argument comes back as UserState.
                ws.HandleMsgAsync(1, 7, "u", "", 0, true, true, "anna", "state");
                Assert.True(signal.WaitOne(10000));
                Assert.True(done.Result);
                Assert.Equal("state", done.UserState);
                Assert.Contains("MBXID=7;", endpoint.LastCall);

                signal.Reset();
                ws.HandleMsgAsync(1, 7, "u", "", 0, true, true, null);
                Assert.True(signal.WaitOne(10000));
                Assert.IsAssignableFrom<SoapException>(done.Error);
                // After an error, reading Result rethrows it wrapped in TargetInvocationException.
                Assert.Throws<System.Reflection.TargetInvocationException>(() => done.Result);
            }
        }
    }
}
