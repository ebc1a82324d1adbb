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

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var edm = PrimitiveType.GetEdmPrimitiveType(kind);
            var max = MaxLength(storeType);
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return max.HasValue ? TypeUsage.CreateStringTypeUsage(edm, true, false, max.Value) : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Binary:
                    return max.HasValue ? TypeUsage.CreateBinaryTypeUsage(edm, false, max.Value) : TypeUsage.CreateBinaryTypeUsage(edm, false);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var max = MaxLength(edmType);
            switch (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["int"]);
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["bit"]);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["datetime"]);
                case PrimitiveTypeKind.String:
                    var nvarchar = StoreTypeNameToStorePrimitiveType["nvarchar"];
                    return max.HasValue ? TypeUsage.CreateStringTypeUsage(nvarchar, true, false, max.Value) : TypeUsage.CreateStringTypeUsage(nvarchar, true, false);
                case PrimitiveTypeKind.Binary:
                    var varbinary = StoreTypeNameToStorePrimitiveType["varbinary"];
                    return max.HasValue ? TypeUsage.CreateBinaryTypeUsage(varbinary, false, max.Value) : TypeUsage.CreateBinaryTypeUsage(varbinary, false);
                default: throw new NotSupportedException("No SQLite store type for " + edmType.EdmType.Name);
            }
        }

        static int? MaxLength(TypeUsage type) =>
            type.Facets.TryGetValue("MaxLength", false, out var facet) && !facet.IsUnbounded && facet.Value is int max ? max : (int?)null;

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '~';
            return true;
        }

        public override string EscapeLikeArgument(string argument) =>
            argument.Replace("~", "~~").Replace("%", "~%").Replace("_", "~_");

        protected override XmlReader GetDbInformation(string informationType) => throw new NotSupportedException(informationType);
    }
}
