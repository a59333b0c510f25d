// Stand-in for the global exception-handler web service that MyService calls: prints each report's fields.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace GlobalExceptionHandler {
    public static class Program {
        static readonly XNamespace Service = "www.transparentlogic.com";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args) {
            Serve(args[0], Console.Out);
        }

        public static void Serve(string prefix, TextWriter output) {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            byte[] answer = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Service + "ExecuteResponse"))).ToString());
            while (true) {
                HttpListenerContext context = listener.GetContext();
                foreach (XElement field in XDocument.Load(context.Request.InputStream).Descendants(Service + "Execute").Elements())
                    output.WriteLine(field.Name.LocalName + ": " + field.Value);
                output.Flush();
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }
    }
}
