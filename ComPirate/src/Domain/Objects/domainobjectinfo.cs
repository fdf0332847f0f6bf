/*
 * Describes one domain object to be generated. The base class's DB_ fields hold names, paths and
 * semicolon-joined text, and these properties wrap them with defaults and conversions. The
 * table-based constructor builds one propertyinfo per column. The ProjectId, ProjectName and
 * DatabaseName setters push each new value down to every entry in PropertyInfoList. PropertyInfos
 * and PrimaryKeys are recomputed from PropertyInfoList on each read, so that list is the single
 * source of property data. Init must run before any propagating setter, since those setters
 * iterate PropertyInfoList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;
using Com.Pirate.Domain.Objects.Identities;
using System.Xml.Serialization;
using Com.Pirate.Common.Utils.ExceptionHandler;

namespace Com.Pirate.Domain.Objects
{
      public class domainobjectinfo : DB_domainobjectinfo, Idomainobjectinfo
      {
            #region  IIdentity and  IBaseEntity
            public string Id
            {
                  get
                  {
                        // The key is built lazily from ProjectId, DatabaseName and
                        // DomainObjectName, e.g. 3, "Sales" and "Order" give "3SalesOrder"; once
                        // stored it is not recomputed if those parts change later.
                        if (String.IsNullOrEmpty(DB_Id))
                        {
                              DB_Id = ProjectId + DatabaseName + DomainObjectName;
                        }
                        return DB_Id;
                  }
                  set { DB_Id = value; }
            }

            public int ProjectId
            {
                  get
                  {
                        return DB_ProjectId;
                  }
                  set
                  {
                        DB_ProjectId = value;
                        // Only items already in the list get the new value; properties added
                        // afterwards must be set separately, as the table constructor does for
                        // DatabaseName.
                        foreach (Ipropertyinfo propinfo in PropertyInfoList)
                        {
                              propinfo.ProjectId = value;
                        }
                  }
            }

            public string ProjectName
            {
                  get
                  {
                        return DB_ProjectName;
                  }
                  set
                  {
                        DB_ProjectName = value;
                        foreach (Ipropertyinfo propinfo in PropertyInfoList)
                        {
                              propinfo.ProjectName = value;
                        }
                  }
            }
            #endregion

            public string ClassName
            {
                  get
                  {
                        // An empty class name falls back to DomainObjectName and that fallback is
                        // stored, so a later change to DomainObjectName does not change ClassName.
                        if (String.IsNullOrEmpty(DB_ClassName))
                        {
                              DB_ClassName = DB_DomainObjectName;
                        }
                        return DB_ClassName;
                  }
                  set
                  {
                        DB_ClassName = value;
                  }
            }

            public string DatabaseName
            {
                  get
                  {
                        return DB_DatabaseName;
                  }
                  set
                  {
                        DB_DatabaseName = value;
                        foreach (Ipropertyinfo propinfo in PropertyInfoList)
                        {
                              propinfo.DatabaseName = value;
                        }
                  }
            }
            public string DbTableName
            {
                  get { return DB_DbTableName; }
                  set { DB_DbTableName = value; }
            }
            public string DomainObjectAttributes
            {
                  get { return DB_DomainObjectAttributes; }
                  set { DB_DomainObjectAttributes = value; }
            }
            public string DomainObjectDescription
            {
                  get { return DB_DomainObjectDescription; }
                  set { DB_DomainObjectDescription = value; }
            }
            public string DomainObjectName
            {
                  get
                  {
                        return DB_DomainObjectName;
                  }
                  set
                  {
                        DB_DomainObjectName = value;
                  }
            }
            public string Inherits
            {
                  get { return DB_Inherits; }
                  set { DB_Inherits = value; }
            }
            public string Namespace
            {
                  get { return DB_Namespace; }
                  set { DB_Namespace = value; }
            }
            public string OutputPath
            {
                  get { return DB_OutputPath; }
                  set { DB_OutputPath = value; }
            }
            public string Usings
            {
                  get { return DB_Usings; }
                  set { DB_Usings = value; }
            }

            /// <summary>
            /// Assigning empty lists to UsingsList and InheritsList makes Usings and Inherits empty
            /// strings rather than null, which their getters need for Split; PropertyInfoList must
            /// exist before the propagating setters run.
            /// </summary>
            private void Init()
            {
                  UsingsList = new List<string>();
                  InheritsList = new List<string>();
                  PropertyInfos = new Dictionary<string, Ipropertyinfo>();
                  PropertyInfoList = new List<Ipropertyinfo>();
            }

            public domainobjectinfo()
            {
                  Init();
            }

            public domainobjectinfo(string domainObjName)
            {
                  Init();
                  DomainObjectName = domainObjName;
                  ClassName = domainObjName;
            }

            public domainobjectinfo(ITableInfo tblInfo, IDBInfo dbInfo)
            {
                  Init();

                  // PropertyInfoList is still empty here, so the propagation loop in the setter
                  // does nothing; each column's property gets DatabaseName directly in the loop
                  // below.
                  DatabaseName = dbInfo.DatabaseName;
                  DomainObjectName = tblInfo.TableName;
                  ClassName = tblInfo.TableName;
                  DomainObjectDescription = tblInfo.TableName;
                  DbTableName = tblInfo.TableName;

                  Ipropertyinfo propInfo;
                  // Properties are added in the order ColumnInfos.Values yields them, and
                  // PropertyInfoList keeps that order.
                  foreach (IColumnInfo colInfo in tblInfo.ColumnInfos.Values)
                  {
                        propInfo = new propertyinfo(colInfo);
                        propInfo.DatabaseName = dbInfo.DatabaseName;
                        PropertyInfos.Add(propInfo.PropertyName, propInfo);
                        PropertyInfoList.Add(propInfo);
                  }
            }

            private Dictionary<string, Ipropertyinfo> propertyInfos;
            public Dictionary<string, Ipropertyinfo> PropertyInfos
            {
                  get
                  {
                        // A new dictionary keyed by each property's Id is built on every read; two
                        // properties with the same Id make Add throw ArgumentException.
                        propertyInfos =  new Dictionary<string, Ipropertyinfo>(); 
                        foreach (Ipropertyinfo propertyInfo in PropertyInfoList)
                        {
                          propertyInfos.Add(propertyInfo.Id, propertyInfo);
                        }

                        return propertyInfos;
                  }
                  set 
                  {
                     propertyInfos = value; 
                  }
            }

            public IList<Ipropertyinfo> PropertyInfoList
            {
                  get;
                  set;
            }

            private IList<Ipropertyinfo> primaryKeys;
            public IList<Ipropertyinfo> PrimaryKeys
            {
                  get
                  {
                        // The same list instance is cleared and refilled on each read, so a
                        // reference kept from an earlier read changes when PrimaryKeys is read
                        // again.
                        if (primaryKeys == null)
                        {
                              primaryKeys = new List<Ipropertyinfo>();
                        }

                        primaryKeys.Clear();
                        foreach (Ipropertyinfo propInfo in PropertyInfoList)
                        {
                              if (propInfo.IsKey) primaryKeys.Add(propInfo);
                        }
                        return primaryKeys;
                  }
            }

            public List<string> UsingsList
            {
                  get
                  {
                        // Returns a fresh list, so adding to it does not change Usings;
                        // RemoveEmptyEntries drops the trailing separator the setter leaves.
                        return Usings.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList<String>();
                  }
                  set
                  {
                        // Each entry is followed by a semicolon, so ["System", "System.Linq"]
                        // becomes "System;System.Linq;"; passing a null list throws in the
                        // foreach.
                        Usings = "";
                        foreach (string s in value)
                              Usings = Usings + s + ";";
                  }
            }

            public List<string> InheritsList
            {
                  get
                  {
                        // Uses the same encoding as UsingsList, applied to Inherits: a fresh list
                        // on each read, with empty entries dropped.
                        return Inherits.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList<String>();
                  }
                  set
                  {
                        // Rebuilds Inherits from scratch with a semicolon after each entry, so an
                        // empty list leaves it as an empty string.
                        Inherits = "";
                        foreach (string s in value)
                              Inherits = Inherits + s + ";";
                  }
            }
      }
}
