// Stands in for SQL Server's Entity Framework 6 provider manifest: the SQL Server store types the model uses, kept in SQLite.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace SqliteEF6
{
    sealed class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "SQLite";
        public static readonly SqliteProviderManifest Instance = new SqliteProviderManifest();

        const string Xml = @"<ProviderManifest Namespace=""SQLite"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest"">
  <Types>
    <Type Name=""int"" PrimitiveTypeKind=""Int32"" />
    <Type Name=""bit"" PrimitiveTypeKind=""Boolean"" />
    <Type Name=""datetime"" PrimitiveTypeKind=""DateTime"">
      <FacetDescriptions>
        <Precision DefaultValue=""3"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""nvarchar"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""1073741823"" DefaultValue=""1073741823"" Constant=""false"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""ntext"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength DefaultValue=""1073741823"" Constant=""true"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""varbinary"" PrimitiveTypeKind=""Binary"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""2147483647"" DefaultValue=""2147483647"" Constant=""false"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        SqliteProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType) =>
            Sized(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind), storeType);

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            string name;
            switch (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: name = "int"; break;
                case PrimitiveTypeKind.Boolean: name = "bit"; break;
                case PrimitiveTypeKind.DateTime: name = "datetime"; break;
                case PrimitiveTypeKind.String: name = "nvarchar"; break;
                case PrimitiveTypeKind.Binary: name = "varbinary"; break;
                // Only these five kinds have a store type; Int64, Decimal, Guid and others throw,
                // where SQL Server's manifest maps them to bigint, decimal and uniqueidentifier.
                default: throw new NotSupportedException("No SQLite store type for " + edmType.EdmType.Name);
            }
            return Sized(StoreTypeNameToStorePrimitiveType[name], edmType);
        }

        // The type with the maximum length that the given usage sets, for text and binary; other types as they are.
        static TypeUsage Sized(PrimitiveType type, TypeUsage usage)
        {
            var max = usage.Facets.TryGetValue("MaxLength", false, out var facet) && !facet.IsUnbounded && facet.Value is int length ? length : (int?)null;
            switch (type.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    return max.HasValue ? TypeUsage.CreateStringTypeUsage(type, true, false, max.Value) : TypeUsage.CreateStringTypeUsage(type, true, false);
                case PrimitiveTypeKind.Binary:
                    return max.HasValue ? TypeUsage.CreateBinaryTypeUsage(type, false, max.Value) : TypeUsage.CreateBinaryTypeUsage(type, false);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(type);
            }
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '~';
            return true;
        }

        /// <summary>
        /// '[' is left as it is, where SQL Server's manifest also escapes it, since its LIKE treats
        /// brackets as character sets.
        /// </summary>
        public override string EscapeLikeArgument(string argument) =>
            argument.Replace("~", "~~").Replace("%", "~%").Replace("_", "~_");

        /// <summary>
        /// SQL Server's manifest returns its store schema definition and mapping here; this one
        /// throws for every information type.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) => throw new NotSupportedException(informationType);
    }
}
