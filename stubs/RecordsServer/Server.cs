// A plain stand-in for the records server, not the product: the HTTP listener and the SOAP 1.1
// RPC/encoded envelope that the client proxies send and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace RecordsServer
{
    /// <summary>
    /// A SOAP fault: the message goes back to the caller as the faultstring.
    /// </summary>
    public class FaultException : Exception
    {
        public FaultException(string message) : base(message) { }
    }

    /// <summary>
    /// One call: the service and operation, its named parameters and the session it runs in.
    /// </summary>
    public class Request
    {
        public string Service;
        public string Operation;
        public Dictionary<string, string> Parameters = new Dictionary<string, string>();
        public Session Session;

        public string Text(string name)
        {
            string value;
            if (!Parameters.TryGetValue(name, out value))
                throw new FaultException("Missing parameter " + name + " of " + Operation);
            return value;
        }

        public long Long(string name)
        {
            long value;
            if (!long.TryParse(Text(name), out value))
                throw new FaultException("Parameter " + name + " of " + Operation + " is not a number");
            return value;
        }

        public int Int(string name)
        {
            return (int)Long(name);
        }

        public bool Bool(string name)
        {
            string value = Text(name);
            return value == "true" || value == "1";
        }
    }

    public class Server
    {
        private const string ServicesPath = "/IRMWebServices/services/";
        private readonly HttpListener m_listener = new HttpListener();
        private readonly Store m_store;
        private readonly Operations m_operations;

        public Server(int port, string seedFile)
        {
            m_store = new Store(seedFile);
            m_operations = new Operations(m_store);
            m_listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public Store Store
        {
            get { return m_store; }
        }

        public void Start()
        {
            m_listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string operation = "";
            string reply;
            int status = 200;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (!path.StartsWith(ServicesPath))
                    throw new FaultException("No service at " + path);
                Request request = new Request();
                request.Service = path.Substring(ServicesPath.Length);
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                XElement envelope = XElement.Parse(body);
                XElement call = null;
                string serviceId = null;
                foreach (XElement part in envelope.Elements())
                {
                    if (part.Name.LocalName == "Header")
                        foreach (XElement header in part.Descendants())
                            if (header.Name.LocalName == "serviceId")
                                serviceId = header.Value;
                    if (part.Name.LocalName == "Body")
                        foreach (XElement element in part.Elements())
                            call = element;
                }
                if (call == null)
                    throw new FaultException("The request has no operation");
                request.Operation = operation = call.Name.LocalName;
                foreach (XElement parameter in call.Elements())
                    request.Parameters[parameter.Name.LocalName] = parameter.Value;
                object result;
                lock (m_store)
                {
                    request.Session = m_store.FindSession(serviceId);
                    result = m_operations.Call(request);
                }
                reply = "<ns:" + operation + "Response xmlns:ns=\"http://ibm.com\">" + ReturnElement(operation, result) + "</ns:" + operation + "Response>";
            }
            catch (Exception e)
            {
                status = 500;
                string message = e is FaultException ? e.Message : e.GetType().Name + ": " + e.Message;
                reply = "<soapenv:Fault><faultcode>soapenv:Server</faultcode><faultstring>" + SecurityElement.Escape(message) + "</faultstring><detail/></soapenv:Fault>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">"
                + "<soapenv:Body soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" + reply + "</soapenv:Body></soapenv:Envelope>");
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The caller went away; nothing is left to answer.
            }
        }

        private static string ReturnElement(string operation, object result)
        {
            if (result == null)
                return "";
            string type = result is long ? "xsd:long" : result is int ? "xsd:int" : result is bool ? "xsd:boolean" : "xsd:string";
            string text = result is bool ? ((bool)result ? "true" : "false") : SecurityElement.Escape(Convert.ToString(result));
            return "<" + operation + "Return xsi:type=\"" + type + "\">" + text + "</" + operation + "Return>";
        }
    }
}
