// Stand-in for WCF RIA Services' client entities: change tracking, entity sets, container and associations.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class RoundtripOriginalAttribute : Attribute { }
}

namespace System.ServiceModel.DomainServices.Client
{
    public enum EntityState { Detached, Unmodified, Modified, New, Deleted }

    [Flags]
    public enum EntitySetOperations { None = 0, Add = 1, Edit = 2, Remove = 4, All = 7 }

    public abstract class Entity : INotifyPropertyChanged
    {
        internal EntitySet Set;
        internal Dictionary<string, object> Original;
        bool applying;

        public EntityState EntityState { get; internal set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract object GetIdentity();

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (!applying && EntityState == EntityState.Unmodified) Original = Wire.Values(this);
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            if (!applying && EntityState == EntityState.Unmodified) EntityState = EntityState.Modified;
            RaisePropertyChanged(propertyName);
        }

        protected void ValidateProperty(string propertyName, object value)
        {
            if (applying) return;
            var editable = GetType().GetProperty(propertyName).GetCustomAttribute<EditableAttribute>();
            if (editable != null && !editable.AllowEdit && !(editable.AllowInitialValue && (EntityState == EntityState.New || EntityState == EntityState.Detached)))
                throw new InvalidOperationException("The property '" + propertyName + "' cannot be edited.");
            Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }

        // Values from the server or the originals: applied without validation or change tracking.
        internal void Apply(IDictionary<string, object> values)
        {
            applying = true;
            try { Wire.Set(this, values); }
            finally { applying = false; }
        }
    }

    public abstract class EntitySet : IEnumerable, INotifyCollectionChanged
    {
        internal readonly List<Entity> List = new List<Entity>(), Removed = new List<Entity>();
        internal EntityContainer Container;
        internal Type EntityType;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count { get { return List.Count; } }

        /// <summary>
        /// This stub always raises a Reset notification, while the real EntitySet raises Add and
        /// Remove notifications that name the entity.
        /// </summary>
        internal void Changed()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        internal void AddEntity(Entity entity)
        {
            if (Removed.Remove(entity)) entity.EntityState = entity.Original == null ? EntityState.Unmodified : EntityState.Modified;
            else if (entity.Set != null) return;
            else { entity.Set = this; entity.EntityState = EntityState.New; }
            List.Add(entity);
            Changed();
        }

        internal void RemoveEntity(Entity entity)
        {
            if (!List.Remove(entity)) return;
            if (entity.EntityState == EntityState.New) { entity.Set = null; entity.EntityState = EntityState.Detached; }
            else { entity.EntityState = EntityState.Deleted; Removed.Add(entity); }
            Changed();
        }

        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        public void Add(TEntity entity) { AddEntity(entity); }

        public void Remove(TEntity entity) { RemoveEntity(entity); }

        public IEnumerator<TEntity> GetEnumerator() { return List.Cast<TEntity>().GetEnumerator(); }
    }

    public abstract class EntityContainer
    {
        readonly Dictionary<Type, EntitySet> sets = new Dictionary<Type, EntitySet>();

        internal IEnumerable<EntitySet> Sets { get { return sets.Values; } }

        /// <summary>
        /// setOperations is ignored in this stub, so Add and Remove work on every set. The real
        /// EntitySet throws NotSupportedException for an operation the set does not allow.
        /// </summary>
        protected void CreateEntitySet<TEntity>(EntitySetOperations setOperations) where TEntity : Entity
        {
            sets[typeof(TEntity)] = new EntitySet<TEntity> { Container = this, EntityType = typeof(TEntity) };
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)sets[typeof(TEntity)];
        }

        internal static EntitySet SetOf(Entity parent, Type type)
        {
            EntitySet set = null;
            if (parent.Set != null) parent.Set.Container.sets.TryGetValue(type, out set);
            return set;
        }
    }

    // The associated entity: the one set directly while it still matches, else the first match in the container.
    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        readonly Entity parent;
        readonly Func<TEntity, bool> filter;
        TEntity entity;

        /// <summary>
        /// propertyName is ignored in this stub, while the real EntityRef uses it to look up the
        /// association on the parent.
        /// </summary>
        public EntityRef(Entity parent, string propertyName, Func<TEntity, bool> filter)
        {
            this.parent = parent;
            this.filter = filter;
        }

        public TEntity Entity
        {
            get
            {
                if (entity != null && filter(entity)) return entity;
                var set = EntityContainer.SetOf(parent, typeof(TEntity));
                return set == null ? entity : set.List.OfType<TEntity>().FirstOrDefault(filter);
            }
            set { entity = value; }
        }
    }

    // The associated entities: the matches in the container plus those added here directly.
    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        readonly Entity parent;
        readonly Func<TEntity, bool> filter;
        readonly Action<TEntity> attach, detach;
        readonly List<TEntity> added = new List<TEntity>(), busy = new List<TEntity>();

        /// <summary>
        /// propertyName is ignored in this stub, while the real EntityCollection uses it to look up
        /// the association on the parent.
        /// </summary>
        public EntityCollection(Entity parent, string propertyName, Func<TEntity, bool> filter, Action<TEntity> attach, Action<TEntity> detach)
        {
            this.parent = parent;
            this.filter = filter;
            this.attach = attach;
            this.detach = detach;
        }

        List<TEntity> Items()
        {
            var set = EntityContainer.SetOf(parent, typeof(TEntity));
            return (set == null ? added : set.List.OfType<TEntity>().Union(added)).Where(filter).ToList();
        }

        public int Count { get { return Items().Count; } }

        public void Add(TEntity entity)
        {
            if (busy.Contains(entity) || Items().Contains(entity)) return;
            busy.Add(entity);
            try
            {
                added.Add(entity);
                attach(entity);
                var set = EntityContainer.SetOf(parent, typeof(TEntity));
                if (set != null && entity.Set == null) set.AddEntity(entity);
            }
            finally { busy.Remove(entity); }
        }

        public void Remove(TEntity entity)
        {
            if (busy.Contains(entity) || !Items().Contains(entity)) return;
            busy.Add(entity);
            try
            {
                added.Remove(entity);
                detach(entity);
            }
            finally { busy.Remove(entity); }
        }

        public IEnumerator<TEntity> GetEnumerator() { return Items().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
