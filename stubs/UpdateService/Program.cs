// Stands in for the vendor's update web service: hosts the ValvaLioServiceSoap contract (SOAP 1.1,
// BasicHttpBinding) on this machine's loopback address and serves the installers it names over HTTP.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using TORDERIO.WebReferences;

namespace UpdateService
{
    public static class Program
    {
        /// <summary>
        /// Usage: UpdateService.exe &lt;port&gt; &lt;versions.xml&gt;. The service answers on
        /// http://127.0.0.1:&lt;port&gt;/ValvaLioService.asmx, installers on http://127.0.0.1:&lt;port&gt;/installers/.
        /// </summary>
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port) || !File.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: UpdateService.exe <port> <versions.xml>");
                return 2;
            }

            string root = "http://127.0.0.1:" + port + "/";
            var service = new ValvaLioService(args[1], root + "installers/");

            var host = new ServiceHost(service);
            // Exact host matching listens on 127.0.0.1 only (the default wildcard would take every address).
            host.AddServiceEndpoint(typeof(ValvaLioServiceSoap), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, root + "ValvaLioService.asmx");
            host.Open();

            var installers = new HttpListener();
            installers.Prefixes.Add(root + "installers/");
            installers.Start();
            new Thread(() => ServeInstallers(installers, service)) { IsBackground = true }.Start();

            Console.WriteLine("Update service on " + root + "ValvaLioService.asmx, installers on " + root + "installers/");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();

            installers.Stop();
            host.Close();
            return 0;
        }

        /// <summary>
        /// HEAD and GET of an installer the versions file names; anything else is 404.
        /// </summary>
        private static void ServeInstallers(HttpListener listener, ValvaLioService service)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }

                HttpListenerResponse response = context.Response;
                try
                {
                    string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring("/installers/".Length));
                    Release release = service.Releases.FirstOrDefault(r => Path.GetFileName(r.InstallerPath) == name);
                    if (release == null || !File.Exists(release.InstallerPath))
                    {
                        response.StatusCode = 404;
                        continue;
                    }

                    string extension = Path.GetExtension(name).ToLowerInvariant();
                    response.ContentType = extension == ".msi" ? "application/x-msi"
                        : extension == ".exe" ? "application/x-msdos-program" : "application/octet-stream";
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + name + "\"");
                    response.ContentLength64 = new FileInfo(release.InstallerPath).Length;
                    if (context.Request.HttpMethod == "GET")
                    {
                        using (FileStream file = File.OpenRead(release.InstallerPath))
                            file.CopyTo(response.OutputStream);
                    }
                    Console.WriteLine(context.Request.HttpMethod + " " + name);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
                finally
                {
                    response.Close();
                }
            }
        }
    }
}
