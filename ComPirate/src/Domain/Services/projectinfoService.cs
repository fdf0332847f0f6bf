/*
 * Writes a project's domain objects and their properties to the store with INSERT IGNORE, so rows
 * that already exist are skipped. It runs one statement and one connection per row and writes each
 * domain object before its own properties.
 */
using System.Linq;
using Com.Pirate.Common.Utils;
using Com.Pirate.Domain.Objects.Contracts;
using Com.Pirate.Domain.Services.Contracts;

namespace Com.Pirate.Domain.Services
{
    public class projectinfoService : IprojectinfoService
    {
        private static readonly string[] DomainObjectColumns = { "Id", "ProjectId", "ProjectName", "ClassName", "DatabaseName", "DbTableName",
            "DomainObjectAttributes", "DomainObjectDescription", "DomainObjectName", "Inherits", "Namespace", "OutputPath", "Usings" };
        private static readonly string[] PropertyColumns = { "Id", "ProjectId", "ProjectName", "DatabaseName", "PropertyName", "ColumnName",
            "DataType", "IsNullable", "IsKey" };

        public void MergProjectInfoToDatabase(Iprojectinfo info)
        {
            // This is built once, before the loop. DomainObjectId leads the column list, so each
            // value array below must put the owning object's Id first.
            string propertySql = OdbcStore.InsertSql("INSERT IGNORE", "propertyinfo", new[] { "DomainObjectId" }.Concat(PropertyColumns).ToArray());
            foreach (Idomainobjectinfo dobj in info.DomainObjectInfoList)
            {
                // Every name in DomainObjectColumns must be a property of dobj's runtime type.
                OdbcStore.Execute(OdbcStore.InsertSql("INSERT IGNORE", "domainobjectinfo", DomainObjectColumns), OdbcStore.Values(dobj, DomainObjectColumns));
                foreach (Ipropertyinfo property in dobj.PropertyInfoList)
                {
                    // No transaction spans these loops, so if one row fails, the rows already
                    // written stay in place.
                    OdbcStore.Execute(propertySql, new object[] { dobj.Id }.Concat(OdbcStore.Values(property, PropertyColumns)).ToArray());
                }
            }
        }
    }
}
