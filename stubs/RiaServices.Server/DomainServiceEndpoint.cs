// Stand-in for WCF RIA Services' hosting: an HTTP endpoint on 127.0.0.1 serving the [EnableClientAccess] domain services.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel.DomainServices.Server;
using System.Threading;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Hosting
{
    // Serves <address><Type.FullName with '.' as '-'>.svc/<operation>, one request at a time; Dispose lets the request
    // being served finish before it closes.
    public sealed class DomainServiceEndpoint : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Methods are found by these name prefixes only; the Insert, Update and Delete attributes
        /// that RIA Services also honours are not read.
        /// </summary>
        static readonly Dictionary<string, string[]> prefixes = new Dictionary<string, string[]>
        {
            { "Insert", new[] { "Insert", "Add", "Create" } },
            { "Update", new[] { "Update", "Change", "Modify" } },
            { "Delete", new[] { "Delete", "Remove" } }
        };
        readonly HttpListener listener = new HttpListener();
        readonly object serving = new object();
        Dictionary<string, Type> services;
        Thread serve;
        bool closed;

        public void Start(string address, string[] assemblyFiles)
        {
            var server = typeof(DomainService).Assembly.GetName().Name;
            services = assemblyFiles.Select(f => Assembly.Load(AssemblyName.GetAssemblyName(f)))
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == server)).SelectMany(a => a.GetTypes())
                .Where(t => t.IsSubclassOf(typeof(DomainService)) && t.IsDefined(typeof(EnableClientAccessAttribute), true))
                .ToDictionary(t => t.FullName.Replace('.', '-') + ".svc");
            listener.Prefixes.Add(address);
            listener.Start();
            serve = new Thread(Serve) { IsBackground = true };
            serve.Start();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                lock (serving)
                {
                    if (closed) return;
                    XElement reply;
                    try
                    {
                        var segments = context.Request.Url.Segments;
                        var service = services[segments[segments.Length - 2].TrimEnd('/')];
                        reply = Handle(service, segments.Last(), Wire.Parse(context.Request.InputStream));
                    }
                    catch (Exception e) { reply = new XElement("error", e.GetBaseException().Message); }
                    var bytes = Wire.Bytes(reply);
                    context.Response.ContentType = "text/xml";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
        }

        static XElement Handle(Type type, string operation, XElement request)
        {
            using (var service = (DomainService)Activator.CreateInstance(type))
            {
                if (operation == "SubmitChanges") return Submit(service, request);
                var method = type.GetMethods().First(m => m.Name == operation);
                var result = method.Invoke(service, method.GetParameters().Select(p => Wire.ValueOf(request.Element(p.Name), p.ParameterType)).ToArray());
                if (!(result is IEnumerable) || result is string) return new XElement("r", Wire.Item("v", result));
                var entityType = method.ReturnType.GetGenericArguments()[0];
                var entities = ((IEnumerable)result).Cast<object>().ToList();
                return new XElement("r", new XAttribute("total", request.Attribute("count") != null ? entities.Count : -1), entities.Select(e => Wire.Write("e", entityType, Wire.Values(e))));
            }
        }

        // Query results and submits carry entity data members only; a submit runs the insert, update and delete
        // methods found by name prefix and entity type, then persists and sends back each entity's values.
        static XElement Submit(DomainService service, XElement request)
        {
            var methods = service.GetType().GetMethods().Where(m => m.GetParameters().Length == 1).ToList();
            var entries = request.Elements("e").Select(e =>
            {
                var type = methods.Select(m => m.GetParameters()[0].ParameterType).First(t => t.FullName == (string)e.Element("cur").Attribute("t"));
                var original = e.Element("orig") == null ? null : Entity(type, e.Element("orig"));
                var method = methods.FirstOrDefault(m => prefixes[(string)e.Attribute("op")].Any(m.Name.StartsWith) && m.GetParameters()[0].ParameterType == type);
                if (method == null) throw new InvalidOperationException("No " + (string)e.Attribute("op") + " method for " + type.FullName + ".");
                return new { Type = type, Method = method, Current = Entity(type, e.Element("cur")), Original = original };
            }).ToList();
            service.ChangeSet = new ChangeSet(entries.Where(e => e.Original != null).ToDictionary(e => e.Current, e => e.Original));
            // No validation runs before these methods here, while RIA Services validates the
            // change set first and rejects invalid entities.
            foreach (var entry in entries) entry.Method.Invoke(service, new[] { entry.Current });
            service.PersistChangeSet();
            return new XElement("r", entries.Select(e => Wire.Write("e", e.Type, Wire.Values(e.Current))));
        }

        static object Entity(Type type, XElement values)
        {
            var entity = Activator.CreateInstance(type);
            Wire.Set(entity, Wire.Read(values, type));
            return entity;
        }

        public override object InitializeLifetimeService() { return null; }

        public void Dispose()
        {
            lock (serving)
            {
                closed = true;
                listener.Close();
            }
            serve.Join();
        }
    }
}
