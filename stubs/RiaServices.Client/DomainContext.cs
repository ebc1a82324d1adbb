// Stand-in for WCF RIA Services' client DomainContext: queries, loads, submits and invokes, completed asynchronously.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public enum LoadBehavior { MergeIntoCurrent, KeepCurrent, RefreshCurrent }

    public class EntityQuery
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters)
        {
            QueryName = queryName;
            Parameters = parameters;
        }

        public string QueryName { get; private set; }
        public IDictionary<string, object> Parameters { get; private set; }
        public bool IncludeTotalCount { get; set; }
    }

    public sealed class EntityQuery<TEntity> : EntityQuery where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters) : base(queryName, parameters) { }
    }

    public abstract class OperationBase
    {
        internal OperationBase(object userState) { UserState = userState; }

        public object UserState { get; private set; }
        public bool IsComplete { get; internal set; }
        public Exception Error { get; internal set; }
        public bool HasError { get { return Error != null; } }
        public bool IsErrorHandled { get; private set; }
        public event EventHandler Completed;

        public void MarkErrorAsHandled() { IsErrorHandled = true; }

        internal void RaiseCompleted() { Completed?.Invoke(this, EventArgs.Empty); }
    }

    public class LoadOperation : OperationBase
    {
        internal LoadOperation(EntityQuery query, LoadBehavior loadBehavior, object userState) : base(userState)
        {
            EntityQuery = query;
            LoadBehavior = loadBehavior;
            Entities = new Entity[0];
        }

        public EntityQuery EntityQuery { get; private set; }
        public LoadBehavior LoadBehavior { get; private set; }
        public IEnumerable<Entity> Entities { get; internal set; }
        /// <summary>
        /// AllEntities gives only the top-level entities in this stub, while the real LoadOperation
        /// also includes the associated entities loaded with them.
        /// </summary>
        public IEnumerable<Entity> AllEntities { get { return Entities; } }
        public int TotalEntityCount { get; internal set; }
    }

    public sealed class LoadOperation<TEntity> : LoadOperation where TEntity : Entity
    {
        internal LoadOperation(EntityQuery<TEntity> query, LoadBehavior loadBehavior, object userState) : base(query, loadBehavior, userState) { }

        public new EntityQuery<TEntity> EntityQuery { get { return (EntityQuery<TEntity>)base.EntityQuery; } }
        public new IEnumerable<TEntity> Entities { get { return base.Entities.Cast<TEntity>(); } }
    }

    public sealed class SubmitOperation : OperationBase
    {
        internal SubmitOperation(object userState) : base(userState) { }
    }

    public class InvokeOperation : OperationBase
    {
        internal InvokeOperation(string operationName, object userState) : base(userState) { OperationName = operationName; }

        public string OperationName { get; private set; }
        public object Value { get; internal set; }
    }

    public sealed class InvokeOperation<TValue> : InvokeOperation
    {
        internal InvokeOperation(string operationName, object userState) : base(operationName, userState) { }

        public new TValue Value { get { return base.Value is TValue ? (TValue)base.Value : default(TValue); } }
    }

    public abstract class DomainContext
    {
        static readonly object gate = new object();
        readonly DomainClient client;
        int loads;

        protected DomainContext(DomainClient domainClient)
        {
            client = domainClient;
            EntityContainer = CreateEntityContainer();
        }

        public EntityContainer EntityContainer { get; private set; }

        public bool IsLoading { get { return Volatile.Read(ref loads) > 0; } }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// The body is empty in this stub, so invoke parameters are never checked. The real
        /// DomainContext validates them against their validation attributes and throws on invalid
        /// ones.
        /// </summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters) { }

        /// <summary>
        /// hasSideEffects and isComposable are dropped in this stub. The real EntityQuery keeps
        /// them as its HasSideEffects and IsComposable properties.
        /// </summary>
        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, LoadBehavior loadBehavior, bool throwOnError) where TEntity : Entity
        {
            return Load(query, loadBehavior, throwOnError ? null : (Action<LoadOperation<TEntity>>)(op => { if (op.HasError) op.MarkErrorAsHandled(); }), null);
        }

        // The server counts the query's entities only when IncludeTotalCount asks it to; else the total is -1.
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, LoadBehavior loadBehavior, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            var op = new LoadOperation<TEntity>(query, loadBehavior, userState);
            var set = EntityContainer.GetEntitySet<TEntity>();
            var request = Parameters(query.Parameters);
            if (query.IncludeTotalCount) request.Add(new XAttribute("count", true));
            Interlocked.Increment(ref loads);
            Run(op, callback, () =>
            {
                var reply = client.Post(query.QueryName, request);
                var rows = reply.Elements("e").Select(e => Wire.Read(e, typeof(TEntity))).ToList();
                return () =>
                {
                    ((LoadOperation)op).Entities = rows.Select(row => Merge(set, row, loadBehavior)).ToList();
                    op.TotalEntityCount = (int)reply.Attribute("total");
                    set.Changed();
                };
            }, () => Interlocked.Decrement(ref loads));
            return op;
        }

        static Entity Merge(EntitySet set, Dictionary<string, object> values, LoadBehavior loadBehavior)
        {
            var loaded = (Entity)Activator.CreateInstance(set.EntityType);
            loaded.Apply(values);
            var identity = loaded.GetIdentity();
            var entity = set.List.Concat(set.Removed).FirstOrDefault(e => e.EntityState != EntityState.New && Equals(e.GetIdentity(), identity));
            if (entity == null)
            {
                loaded.Set = set;
                loaded.EntityState = EntityState.Unmodified;
                set.List.Add(loaded);
                return loaded;
            }
            if (loadBehavior == LoadBehavior.KeepCurrent) return entity;
            var current = Wire.Values(entity);
            entity.Apply(loadBehavior == LoadBehavior.RefreshCurrent || entity.Original == null ? values
                : values.Where(v => Equals(current[v.Key], entity.Original[v.Key])).ToDictionary(v => v.Key, v => v.Value));
            if (entity.Original != null) entity.Original = loadBehavior == LoadBehavior.RefreshCurrent ? null : values;
            if (entity.EntityState == EntityState.Modified && entity.Original == null) entity.EntityState = EntityState.Unmodified;
            return entity;
        }

        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState)
        {
            var changes = EntityContainer.Sets.SelectMany(s => s.List.Where(e => e.EntityState == EntityState.New || e.EntityState == EntityState.Modified).Concat(s.Removed)).ToList();
            var request = new XElement("c", changes.Select(e => new XElement("e",
                new XAttribute("op", e.EntityState == EntityState.New ? "Insert" : e.EntityState == EntityState.Modified ? "Update" : "Delete"),
                Wire.Write("cur", e.Set.EntityType, Wire.Values(e)), e.Original == null ? null : Wire.Write("orig", e.Set.EntityType, e.Original))));
            var op = new SubmitOperation(userState);
            Run(op, callback, () =>
            {
                var reply = changes.Count == 0 ? null : client.Post("SubmitChanges", request).Elements("e").ToList();
                return () =>
                {
                    for (int i = 0; i < changes.Count; i++)
                    {
                        var entity = changes[i];
                        var set = entity.Set;
                        if (entity.EntityState == EntityState.Deleted)
                        {
                            set.Removed.Remove(entity);
                            entity.Set = null;
                            entity.EntityState = EntityState.Detached;
                        }
                        else
                        {
                            entity.Apply(Wire.Read(reply[i], set.EntityType));
                            entity.EntityState = EntityState.Unmodified;
                        }
                        entity.Original = null;
                        set.Changed();
                    }
                };
            });
            return op;
        }

        public void RejectChanges()
        {
            foreach (var set in EntityContainer.Sets)
            {
                foreach (var entity in set.List.Where(e => e.EntityState == EntityState.New).ToList())
                {
                    set.List.Remove(entity);
                    entity.Set = null;
                    entity.EntityState = EntityState.Detached;
                }
                set.List.AddRange(set.Removed);
                set.Removed.Clear();
                foreach (var entity in set.List)
                {
                    if (entity.Original != null) entity.Apply(entity.Original);
                    entity.Original = null;
                    entity.EntityState = EntityState.Unmodified;
                }
                set.Changed();
            }
        }

        public InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            var invoke = typeof(DomainContext).GetMethod("Invoke", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(returnType);
            return (InvokeOperation)invoke.Invoke(this, new object[] { operationName, parameters, callback, userState });
        }

        public InvokeOperation<TValue> InvokeOperation<TValue>(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation<TValue>> callback, object userState)
        {
            return Invoke<TValue>(operationName, parameters, callback == null ? null : (Action<InvokeOperation>)(o => callback((InvokeOperation<TValue>)o)), userState);
        }

        InvokeOperation<TValue> Invoke<TValue>(string operationName, IDictionary<string, object> parameters, Action<InvokeOperation> callback, object userState)
        {
            var op = new InvokeOperation<TValue>(operationName, userState);
            var request = Parameters(parameters);
            Run(op, callback, () =>
            {
                var value = Wire.ValueOf(client.Post(operationName, request).Element("v"), typeof(TValue));
                return () => ((InvokeOperation)op).Value = value;
            });
            return op;
        }

        static XElement Parameters(IDictionary<string, object> parameters)
        {
            return new XElement("p", parameters == null ? null : parameters.Select(p => Wire.Item(p.Key, p.Value)));
        }

        // The request runs on a worker thread; the completion (apply, callback, Completed) is posted to the caller's
        // SynchronizationContext, or without one runs on the worker, one completion at a time. An error that neither the
        // callback nor a Completed handler marks as handled is thrown after them, on the caller's context.
        static void Run<TOperation>(TOperation op, Action<TOperation> callback, Func<Action> request, Action end = null) where TOperation : OperationBase
        {
            var context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Action apply = null;
                Exception error = null;
                try { apply = request(); }
                catch (Exception e) { error = e; }
                SendOrPostCallback complete = __ =>
                {
                    end?.Invoke();
                    if (error == null)
                    {
                        try { apply(); }
                        catch (Exception e) { error = e; }
                    }
                    op.Error = error;
                    op.IsComplete = true;
                    try
                    {
                        callback?.Invoke(op);
                        op.RaiseCompleted();
                    }
                    catch (Exception e) when (context == null) { Console.Error.WriteLine(e); }
                    if (error == null || op.IsErrorHandled) return;
                    if (context != null) throw new InvalidOperationException(error.Message, error);
                    Console.Error.WriteLine(error);
                };
                if (context != null) context.Post(complete, null);
                else lock (gate) complete(null);
            });
        }
    }

    public abstract class DomainClient
    {
        internal abstract XElement Post(string operation, XElement request);
    }

    /// <summary>
    /// QueryResult, ChangeSetEntry and DomainServiceFault are empty here. The real classes carry
    /// the query results, the submitted entity operations and the fault details.
    /// </summary>
    public sealed class QueryResult<T> { }

    public sealed class ChangeSetEntry { }

    public sealed class DomainServiceFault { }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        protected WebContextBase() { Current = this; }

        public static WebContextBase Current { get; private set; }
    }
}
