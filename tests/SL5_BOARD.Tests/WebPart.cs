using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.DomainServices.Client;
using System.Threading;
using SL5_BOARD.ViewModels;
using SL5_BOARD.Web.DomainService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SL5_BOARD.Tests
{
    /// <summary>
    /// The web part started from a fresh copy of its folder (Web.config, bin/) as the host program starts it, on
    /// 127.0.0.1 and a free port; the client process finds it through APPLICATION_SOURCE.
    /// </summary>
    public class WebPart : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sl5board-" + Guid.NewGuid().ToString("N"));
        public readonly Ui Ui = new Ui();
        IisHost.WebApplication app;

        public WebPart()
        {
            var web = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../SL5_BOARD.Web");
            Directory.CreateDirectory(Path.Combine(Folder, "bin"));
            File.Copy(Path.Combine(web, "Web.config"), Path.Combine(Folder, "Web.config"));
            foreach (var file in Directory.GetFiles(Path.Combine(web, "bin")))
                File.Copy(file, Path.Combine(Folder, "bin", Path.GetFileName(file)));
            Start();
        }

        public void Start()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            app = IisHost.WebApplication.Start(Folder, address);
            Environment.SetEnvironmentVariable("APPLICATION_SOURCE", address);
        }

        public void Stop() { app.Dispose(); }

        public void Dispose()
        {
            Stop();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The client's UI thread: operations complete on it, in order, while a test waits for the state a job ends in.
    /// </summary>
    public sealed class Ui : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public override void Post(SendOrPostCallback d, object state) { queue.Add(() => d(state)); }

        public void Do(Action action)
        {
            SetSynchronizationContext(this);
            action();
        }

        public void Until(Func<bool> done)
        {
            SetSynchronizationContext(this);
            var end = DateTime.UtcNow.AddSeconds(30);
            Action next;
            while (!done())
            {
                if (queue.TryTake(out next, 20)) next();
                else if (DateTime.UtcNow > end) throw new TimeoutException("The job did not reach its end state.");
            }
        }

        /// <summary>Waits until no load is in flight and every completion has run.</summary>
        public void Settle(DomainContext context) { Until(() => !context.IsLoading && queue.Count == 0); }

        /// <summary>What a fresh client reads from the web part.</summary>
        public List<T> Load<T>(Func<SL5_BOARDDomainContext, EntityQuery<T>> query) where T : Entity
        {
            var context = new SL5_BOARDDomainContext();
            LoadOperation<T> load = null;
            Do(() => load = context.Load(query(context), LoadBehavior.RefreshCurrent, false));
            Until(() => load.IsComplete);
            Assert.False(load.HasError);
            return load.Entities.ToList();
        }

        public void Submit(DomainContext context)
        {
            SubmitOperation submit = null;
            Do(() => submit = context.SubmitChanges(null, null));
            Until(() => submit.IsComplete);
            Assert.False(submit.HasError);
        }
    }

    /// <summary>
    /// The view models as the views compose them: one MEF container for the application, sharing one LoginInfo,
    /// BoardContext and model of each kind.
    /// </summary>
    public class Client
    {
        [Import] public MainPageViewModel Main { get; set; }
        [Import] public BoardMainViewModel Boards { get; set; }
        [Import] public BoardListViewModel Posts { get; set; }
        [Import] public MstMemberViewModel Members { get; set; }

        public Client() { CompositionInitializer.SatisfyImports(this); }

        public SL5_BOARDDomainContext Context { get { return Main.BoardMainData.BoardDomainService.Context; } }
    }
}
