// Stand-in for IIS: loads the web part from its folder (Web.config, bin/, App_Data) and serves it on an address.
using System;
using System.IO;
using System.ServiceModel.DomainServices.Hosting;
using System.Threading;

namespace IisHost
{
    // The web application in its own AppDomain, as ASP.NET loads it.
    public sealed class WebApplication : IDisposable
    {
        readonly AppDomain domain;
        readonly DomainServiceEndpoint endpoint;

        WebApplication(AppDomain domain, DomainServiceEndpoint endpoint)
        {
            this.domain = domain;
            this.endpoint = endpoint;
        }

        public static WebApplication Start(string webFolder, string address)
        {
            webFolder = Path.GetFullPath(webFolder);
            var setup = new AppDomainSetup { ApplicationBase = webFolder, ConfigurationFile = Path.Combine(webFolder, "Web.config"), PrivateBinPath = "bin" };
            var domain = AppDomain.CreateDomain("web", null, setup);
            domain.SetData("DataDirectory", Directory.CreateDirectory(Path.Combine(webFolder, "App_Data")).FullName);
            try
            {
                var type = typeof(DomainServiceEndpoint);
                var endpoint = (DomainServiceEndpoint)domain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                endpoint.Start(address, Directory.GetFiles(Path.Combine(webFolder, "bin"), "*.dll"));
                return new WebApplication(domain, endpoint);
            }
            catch
            {
                AppDomain.Unload(domain);
                throw;
            }
        }

        public void Dispose()
        {
            endpoint.Dispose();
            AppDomain.Unload(domain);
        }
    }

    static class Program
    {
        // mono IisHost.exe <web folder> <address>; runs until Ctrl+C or SIGTERM.
        static void Main(string[] args)
        {
            using (WebApplication.Start(args[0], args[1]))
            {
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                Console.WriteLine("Serving " + args[0] + " on " + args[1]);
                stop.WaitOne();
            }
        }
    }
}
