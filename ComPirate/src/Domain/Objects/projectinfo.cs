/*
 * Models a project record: it wraps the DB_ fields inherited from the base class and keeps the
 * project's domain objects and database entries together. DomainObjectInfoList is the list that
 * actually holds the domain objects, and the DomainObjectInfos dictionary is rebuilt from it,
 * keyed by Id, each time it is read. Setting ProjectId or ProjectName passes the new value down to
 * every domain object and database entry already in the lists. The IDBInfo constructor creates one
 * domain object per table and places each in both collections.
 */
using Com.Pirate.Common.Utils.Configuration;
using Com.Pirate.Domain.Objects.Contracts;
using System.Collections.Generic;

namespace Com.Pirate.Domain.Objects
{
    public class projectinfo : DB_projectinfo, Iprojectinfo
    {
        private Dictionary<string, Idomainobjectinfo> domainObjectInfos;

        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, Idomainobjectinfo> DomainObjectInfos
        {
            // Each read clears the stored dictionary, even one given through the setter, and
            // refills it from DomainObjectInfoList. Items added only to the returned dictionary
            // are therefore lost on the next read, and two list items with the same Id make the
            // refill throw.
            get
            {
                if (domainObjectInfos == null)
                {
                    domainObjectInfos = new Dictionary<string, Idomainobjectinfo>();
                }
                domainObjectInfos.Clear();
                foreach (var info in DomainObjectInfoList)
                {
                    domainObjectInfos.Add(info.Id, info);
                }
                return domainObjectInfos;
            }
            set { domainObjectInfos = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public IList<Idomainobjectinfo> DomainObjectInfoList { get; set; }


        [System.Xml.Serialization.XmlIgnore]
        private ConfigInfo configInfo;
        [System.Xml.Serialization.XmlIgnore]
        public ConfigInfo ConfigInfo
        {
            // A ConfigInfo is created on first read, so callers never get null unless null is
            // assigned through the setter.
            get
            {
                if (configInfo == null)
                {
                    configInfo = new ConfigInfo();
                }

                return configInfo;
            }
            set { configInfo = value; }
        }


        #region //数据库集合
        [System.Xml.Serialization.XmlIgnore]
        private IList<Idatabaseinfo> _dbInfoList;
        [System.Xml.Serialization.XmlIgnore]
        public IList<Idatabaseinfo> DbInfoList
        {
            // Starts empty, so the setters below can loop over it even when no database entries
            // were ever added.
            get
            {
                if (_dbInfoList == null)
                {
                    _dbInfoList = new List<Idatabaseinfo>();
                }
                return _dbInfoList;
            }
            set { _dbInfoList = value; }
        }
        #endregion



        public projectinfo()
        {
            Init();
        }
        /// <summary>
        /// Every table in dbInfo.TableInfos becomes a domain object tagged with this project's name
        /// and the database name.
        /// </summary>
        public projectinfo(IDBInfo dbInfo)
        {
            Init();            
            foreach (var tableInfo in dbInfo.TableInfos.Values)
            {
                var dom = new domainobjectinfo(tableInfo,dbInfo);

                // A later ProjectName change reaches these objects through the setter.
                dom.ProjectName = ProjectName;
                dom.DatabaseName = dbInfo.DatabaseName;
                // The dictionary returned here is rebuilt from the list, which does not hold dom
                // yet. A table whose Id repeats an earlier one makes this Add throw.
                DomainObjectInfos.Add(dom.Id, dom);
                DomainObjectInfoList.Add(dom);
            }
        }

        /// <summary>
        /// Both constructors need this: without a list, the DomainObjectInfos getter and the
        /// ProjectId and ProjectName setters would fail on null.
        /// </summary>
        private void Init()
        {
            DomainObjectInfos = new Dictionary<string, Idomainobjectinfo>();
            DomainObjectInfoList = new List<Idomainobjectinfo>();
        }


        public int ProjectId
        {
            get
            {
                return this.DB_ProjectId;
            }
            // The value is copied to items already in the lists. Items added afterwards keep
            // whatever ProjectId they already had.
            set
            {
                this.DB_ProjectId = value;
                foreach (var item in this.DomainObjectInfoList)
                {
                    item.ProjectId = value;
                }
                foreach (var infos in this.DbInfoList)
                {
                    infos.ProjectId = value;
                }
            }
        }

        public string DbName
        {
            get
            {
                return this.DB_DbName;
            }
            set
            {
                this.DB_DbName = value;
            }
        }

        public string ProjectDescription
        {
            get
            {
                return this.DB_ProjectDescription;
            }
            set
            {
                this.DB_ProjectDescription = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return this.DB_ProjectName;
            }
            set
            {
                this.DB_ProjectName = value;
                foreach (var item in this.DomainObjectInfoList)
                {
                    item.ProjectName = value;
                }
                foreach (var infos in this.DbInfoList)
                {
                    infos.ProjectName = value;
                }
            }
        }

        public string NameSpace
        {
            get
            {
                return this.DB_NameSpace;
            }
            set
            {
                this.DB_NameSpace = value;
            }
        }
    }
}
