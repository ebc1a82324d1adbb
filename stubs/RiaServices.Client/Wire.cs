// Stand-in for WCF RIA Services' wire format: entities and values as XML, shared by the client and server ends.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices
{
    internal static class Wire
    {
        static readonly Type[] scalars = { typeof(string), typeof(DateTime), typeof(decimal), typeof(Guid) };

        // Data members: the [DataMember] properties of a data contract (client), else the scalar properties (server).
        public static PropertyInfo[] Members(Type type)
        {
            bool contract = type.IsDefined(typeof(DataContractAttribute), true);
            // Only scalar members travel here; complex-type and collection members, which RIA
            // Services serializes, are left out.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite
                && IsScalar(p.PropertyType) && (!contract || p.IsDefined(typeof(DataMemberAttribute), true))).ToArray();
        }

        static bool IsScalar(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || scalars.Contains(type);
        }

        public static Dictionary<string, object> Values(object entity)
        {
            return Members(entity.GetType()).ToDictionary(p => p.Name, p => p.GetValue(entity));
        }

        public static void Set(object entity, IDictionary<string, object> values)
        {
            foreach (var value in values) entity.GetType().GetProperty(value.Key).SetValue(entity, value.Value);
        }

        // A null value is a missing element.
        public static XElement Item(string name, object value)
        {
            if (value == null) return null;
            return new XElement(name, value is DateTime ? ((DateTime)value).ToString("o", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public static object ValueOf(XElement item, Type type)
        {
            var plain = Nullable.GetUnderlyingType(type) ?? type;
            if (item == null) return type.IsValueType && plain == type ? Activator.CreateInstance(type) : null;
            if (plain == typeof(DateTime)) return DateTime.Parse(item.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (plain == typeof(Guid)) return Guid.Parse(item.Value);
            return Convert.ChangeType(item.Value, plain, CultureInfo.InvariantCulture);
        }

        public static XElement Write(string name, Type type, IDictionary<string, object> values)
        {
            return new XElement(name, new XAttribute("t", type.FullName), values.Select(v => Item(v.Key, v.Value)));
        }

        public static Dictionary<string, object> Read(XElement entity, Type type)
        {
            return Members(type).ToDictionary(p => p.Name, p => ValueOf(entity.Element(p.Name), p.PropertyType));
        }

        public static byte[] Bytes(XElement message)
        {
            var stream = new MemoryStream();
            var settings = new XmlWriterSettings { NewLineHandling = NewLineHandling.Entitize, Encoding = new UTF8Encoding(false) };
            using (var writer = XmlWriter.Create(stream, settings)) message.Save(writer);
            return stream.ToArray();
        }

        public static XElement Parse(Stream stream)
        {
            return XElement.Load(stream, LoadOptions.PreserveWhitespace);
        }
    }
}
