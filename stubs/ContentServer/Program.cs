// Stand-in for the content web server: serves the catalogue in its data folder over HTTP (port 80 by default).
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace ContentServer
{
    class Program
    {
        /// <summary>
        /// ContentServer.exe [package folder] [--data folder] [--port n]. The package folder (default:
        /// the folder of this exe) is what book_files/app/Library.zip holds; the data folder (default:
        /// ContentServerData beside this exe) holds catalogue.json and files/.
        /// </summary>
        static void Main(string[] args)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string package = exeDir;
            string data = Path.Combine(exeDir, "ContentServerData");
            int port = 80;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data") data = args[++i];
                else if (args[i] == "--port") port = int.Parse(args[++i]);
                else package = args[i];
            }
            Catalogue catalogue = new Catalogue(Path.GetFullPath(data), Path.GetFullPath(package));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            Console.WriteLine("Content server on port {0}, data {1}, package {2}", port, data, package);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state => Answer(catalogue, context));
            }
        }

        private static void Answer(Catalogue catalogue, HttpListenerContext context)
        {
            Reply reply;
            try
            {
                string host = context.Request.Headers["Host"] ?? context.Request.LocalEndPoint.ToString();
                reply = catalogue.Answer(context.Request.Url.AbsolutePath, context.Request.QueryString, host);
            }
            catch (Exception ex)
            {
                reply = Reply.Error(500, ex.Message);
            }
            Console.WriteLine("{0} {1} -> {2} ({3} bytes)", context.Request.HttpMethod, context.Request.Url.PathAndQuery, reply.Status, reply.Body.Length);
            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("  write failed: " + ex.Message);
            }
        }
    }
}
