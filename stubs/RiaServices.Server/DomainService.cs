// Stand-in for WCF RIA Services' server side: DomainService, QueryAttribute, ChangeSet, DbDomainService and AttachAsModified.
using System.Collections.Generic;
using System.Data.Entity;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService : IDisposable
    {
        public ChangeSet ChangeSet { get; internal set; }

        // Runs after the change set's insert, update and delete methods.
        protected internal virtual void PersistChangeSet() { }

        public virtual void Dispose() { }
    }

    // The client sends a query with side effects by POST, never as a GET address; this stand-in posts every operation.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class QueryAttribute : Attribute
    {
        public bool HasSideEffects { get; set; }
    }

    public sealed class ChangeSet
    {
        readonly Dictionary<object, object> originals;

        internal ChangeSet(Dictionary<object, object> originals) { this.originals = originals; }

        public TEntity GetOriginal<TEntity>(TEntity clientEntity) where TEntity : class
        {
            object original;
            return originals.TryGetValue(clientEntity, out original) ? (TEntity)original : null;
        }
    }
}

namespace System.ServiceModel.DomainServices.EntityFramework
{
    using System.ServiceModel.DomainServices.Server;

    // One DbContext per domain service instance, that is per request.
    public abstract class DbDomainService<TContext> : DomainService where TContext : DbContext, new()
    {
        TContext context;

        protected TContext DbContext { get { return context ?? (context = new TContext()); } }

        protected internal override void PersistChangeSet() { DbContext.SaveChanges(); }

        public override void Dispose() { context?.Dispose(); }
    }

    public static class DbDomainServiceExtensions
    {
        public static void AttachAsModified<TEntity>(this DbSet<TEntity> dbSet, TEntity current, TEntity original, DbContext dbContext) where TEntity : class
        {
            dbSet.Attach(current);
            dbContext.Entry(current).State = EntityState.Modified;
        }
    }
}

namespace System.ServiceModel.DomainServices.Hosting
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute { }
}
