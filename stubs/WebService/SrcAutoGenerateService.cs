// Stand-in for the source-generation web service, a server that can't be had here: a plain SOAP 1.1
// endpoint on an HttpListener that answers AutoSrcGenerate (http://tempuri.org/) with a value
// computed from the request's prjInfoString. Run it as "mono Stubs.exe http://localhost:8731/", the
// address of the client endpoint in the program's App.config; the tests start it themselves.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace Stubs.WebService
{
    public static class SrcAutoGenerateService
    {
        private const string Tempuri = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            Start(args[0]);
            Console.WriteLine("SrcAutoGenerateService stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on the prefix (such as "http://localhost:8731/") until the listener is closed.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        Answer(listener.GetContext());
                    }
                    catch (HttpListenerException)
                    {
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// The generated text: the project text's length and SHA-1, so each text has its own answer.
        /// </summary>
        public static string Generate(string prjInfoString)
        {
            byte[] hash = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(prjInfoString ?? ""));
            return "// generated from " + (prjInfoString ?? "").Length + " characters, "
                + BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
        }

        private static void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("t", Tempuri);
            XmlNode text = request.SelectSingleNode("//t:AutoSrcGenerate/t:prjInfoString", names);

            StringBuilder body = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("AutoSrcGenerateResponse", Tempuri);
                writer.WriteElementString("AutoSrcGenerateResult", Tempuri, Generate(text == null ? null : text.InnerText));
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
