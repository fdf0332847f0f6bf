/*
 * Edits the database entries stored for a project. The project chosen in cbPrjList filters the
 * entries fetched from the databaseinfoAppService, and the entry chosen in cbDbList is shown in
 * the text boxes and combos. CurrentProjectInfo and CurrentDatabaseInfo hold the shared state:
 * ViewToEntity copies the controls into the current entry before a service call, and EntityToView
 * copies it back after the list is reloaded. Each type combo shows a connection-string sample, and
 * its copy button moves that sample into the matching text box. After an add, every entry of the
 * project is also turned into project info and passed to the domain projectinfoService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Pirate.Domain.Objects.Contracts;
using Com.Pirate.Common.Constants;
using Com.Pirate.App.Services.Contracts;
using Com.Pirate.Common.Contexts;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Services.Contracts;
using Com.Pirate.Domain.Services;
using System.Configuration;
using Com.Pirate.Common.IO;

namespace Com.Pirate.Tool.Client.UI
{
    public partial class DatabaseInfoEditor : BaseView
    {
        public DatabaseInfoEditor()
        {
            InitializeComponent();
            // InitializeComponent must run first, because Init fills the combos and so raises
            // their SelectedIndexChanged handlers, which the designer code wires up.
            Init();
        }

        /// <summary>
        /// 当前数据库信息
        /// </summary>
        Idatabaseinfo CurrentDatabaseInfo = new databaseinfo();

        /// <summary>
        /// 数据库管理Service
        /// </summary>
        IdatabaseinfoAppService Service=(IdatabaseinfoAppService)AppServiceContext.Context.GetObject("databaseinfoAppService");
        /// <summary>
        /// 所有的数据库信息列表
        /// </summary>
        Dictionary<string, Idatabaseinfo> DatabaseInfos { get; set; }

        /// <summary>
        /// 所有的工程信息列表
        /// </summary>
        Dictionary<string, Iprojectinfo> ProjectInfos { get; set; }

        /// <summary>
        /// 当前工程信息
        /// </summary>
        public Iprojectinfo CurrentProjectInfo { get; set; }

        #region 按钮事件

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (AddButtonActionCheck())
            {
                // ViewToEntity writes into whatever object is current, so the form's values
                // overwrite the fields of the entry last shown, and that object is then passed as
                // the new entry.
                ViewToEntity();

                Service.AddNewDatabaseInfo(CurrentDatabaseInfo);
                // Reloading replaces the dictionary and combo. When the project has entries, it
                // makes the first one returned current, and EntityToView then displays it.
                GetDatabaseInfoList();

                EntityToView();

                // Runs after the reload so that the merge sees the new entry among DatabaseInfos.
                MergProjectInfoToDatabase();
            }
        }

        #endregion

        #region init

        private void DatabaseInfoEditor_Load(object sender, EventArgs e)
        {
            // The designer's fixed items are replaced by the keys of Constants.DatabaseType; each
            // of those keys must also be a key of Constants.ODBCConnString, which the selection
            // handler looks up.
            cbxDBTypeForCurrentTool.Items.Clear();
            foreach (string dbType in Constants.DatabaseType.Keys)
            {
                cbxDBTypeForCurrentTool.Items.Add(dbType);
            }
            // Selecting index 0 raises cbxDBTypeForCurrentTool_SelectedIndexChanged, so the sample
            // string and the schema fields are set before the entry is shown; an empty key set
            // makes this line throw.
            cbxDBTypeForCurrentTool.SelectedIndex = 0;

            EntityToView();
    
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            GetDatabaseType();

            // Field initializers run before the constructor body, so CurrentDatabaseInfo is
            // already set here, while the three auto-properties start as null.
            if (ProjectInfos == null)
            {
                ProjectInfos = new Dictionary<string, Iprojectinfo>();
            }

            if (CurrentProjectInfo == null)
            {
                CurrentProjectInfo = new projectinfo();
            }

            if (DatabaseInfos == null)
            {
                DatabaseInfos = new Dictionary<string, Idatabaseinfo>();
            }

            if (CurrentDatabaseInfo == null)
            {
                CurrentDatabaseInfo = new databaseinfo();
            }

            // Projects are loaded before databases because GetDatabaseInfoList reads the project
            // id and name from CurrentProjectInfo, which is an empty projectinfo at this point.
            GetProjectInfoList();
            GetDatabaseInfoList();
        }

        /// <summary>
        /// 获取工程列表
        /// </summary>
        private void GetProjectInfoList()
        {
            IprojectinfoAppService service = (IprojectinfoAppService)AppServiceContext.Context.GetObject("projectinfoAppService");
            IList<Iprojectinfo> projectinfoList = service.GetProjectList();

            ProjectInfos.Clear();
            foreach (Iprojectinfo info in projectinfoList)
            {
                // Projects are keyed by ProjectName, and Add throws if two projects share a name.
                // The combo holds the same names, so a selection maps back to its entry.
                ProjectInfos.Add(info.ProjectName, info);
            }

            cbPrjList.Items.Clear();
            foreach (string key in ProjectInfos.Keys)
            {
                cbPrjList.Items.Add(ProjectInfos[key].ProjectName);
            }
        }

        /// <summary>
        /// 获取数据库信息列表
        /// </summary>
        private void GetDatabaseInfoList()
        {
            // The current entry doubles as the query argument: it is stamped with the project's id
            // and name before being passed to GetDbInfoList.
            CurrentDatabaseInfo.ProjectId = CurrentProjectInfo.ProjectId;
            CurrentDatabaseInfo.ProjectName = CurrentProjectInfo.ProjectName;


            IList<Idatabaseinfo> list = Service.GetDbInfoList(CurrentDatabaseInfo);

            DatabaseInfos.Clear();
            foreach (Idatabaseinfo info in list)
            {
                // Keyed by DatabaseName, so names must be unique within the list returned.
                DatabaseInfos.Add(info.DatabaseName, info);
            }

            cbDbList.Items.Clear();
            foreach (string key in DatabaseInfos.Keys)
            {
                cbDbList.Items.Add(DatabaseInfos[key].DatabaseName);
            }

            // With no entries, the current object is kept, still carrying the previous entry's
            // values under the new project id and name.
            if (list.Count > 0)
            {
                CurrentDatabaseInfo = list[0];
            }

        }

        #endregion

        #region 数据映射

        /// <summary>
        /// 将页面中的内容赋到实体对象中
        /// </summary>
        protected override void ViewToEntity()
        {
            // Project id and name come from CurrentProjectInfo, not from any control.
            CurrentDatabaseInfo.ProjectId = CurrentProjectInfo.ProjectId;
            CurrentDatabaseInfo.ProjectName = CurrentProjectInfo.ProjectName;

            CurrentDatabaseInfo.ConnectionString = tbxConnString.Text;
            CurrentDatabaseInfo.ODBCConnectionString = tbxConnStringFroCurrentTool.Text;
            CurrentDatabaseInfo.Password = tbxPwd.Text;
            CurrentDatabaseInfo.UserId = tbxUid.Text;
            CurrentDatabaseInfo.Server = tbxServer.Text;
            CurrentDatabaseInfo.SchemaName = tbxSchemaName.Text;
            // Both type combos need a selection here; GetDatabaseType and the Load handler each
            // select index 0, so a fresh form has one.
            CurrentDatabaseInfo.DatabaseType = cbDbType.SelectedItem.ToString();
            CurrentDatabaseInfo.DatabaseName = tbxDbName.Text;
            CurrentDatabaseInfo.ODBCDatabaseType = cbxDBTypeForCurrentTool.SelectedItem.ToString();

        }

        /// <summary>
        /// 将实体对象中的内容赋到页面中
        /// </summary>
        protected override void EntityToView()
        {
            // If this changes the selection, cbPrjList_SelectedIndexChanged runs, reloads the list
            // and calls EntityToView again before the lines below run.
            cbPrjList.SelectedItem = CurrentProjectInfo.ProjectName;

            //生成时使用的
            tbxConnString.Text = CurrentDatabaseInfo.ConnectionString;
            //ODBC使用的
            tbxConnStringFroCurrentTool.Text = CurrentDatabaseInfo.ODBCConnectionString;
            tbxPwd.Text = CurrentDatabaseInfo.Password;
            tbxUid.Text = CurrentDatabaseInfo.UserId;
            tbxServer.Text = CurrentDatabaseInfo.Server;
            tbxSchemaName.Text = CurrentDatabaseInfo.SchemaName;
            // An entry without types keeps the types shown, the defaults on a fresh form.
            cbDbType.SelectedItem =CurrentDatabaseInfo.DatabaseType ?? cbDbType.SelectedItem;
            tbxDbName.Text = CurrentDatabaseInfo.DatabaseName;
            cbxDBTypeForCurrentTool.SelectedItem = CurrentDatabaseInfo.ODBCDatabaseType ?? cbxDBTypeForCurrentTool.SelectedItem;

        }
        #endregion
        
        /// <summary>
        /// 获取支持的数据库的类型
        /// </summary>
        private void GetDatabaseType()
        {
            // The appSettings key names an XML file. The XPath //@name returns the value of every
            // name attribute anywhere in it, and each value becomes a provider type in cbDbType.
            string filepath = ConfigurationManager.AppSettings["ibatisproviderfilepath"];
            XmlDocQuery query = new XmlDocQuery(filepath);
            List<string> types = query.QueryWithXPath("//@name");

            cbDbType.Items.Clear();
            foreach (string type in types)
            {
                cbDbType.Items.Add(type);
            }
            // Raises cbDbType_SelectedIndexChanged to show the first type's sample; an empty XPath
            // result makes this line throw.
            cbDbType.SelectedIndex = 0;
        }

        /// <summary>
        /// 将数据库信息并入project表中
        /// </summary>
        private void MergProjectInfoToDatabase()
        {
            IprojectinfoService service = (IprojectinfoService)DomainServicesContext.Context.GetObject("projectinfoService");
            

            foreach (string key in DatabaseInfos.Keys)
            {
                // For each entry, DBInfoService produces the database description that the
                // projectinfo constructor takes; the project's own fields are then copied from the
                // current project before the domain service call.
                DBInfoService dbservice = new DBInfoService();
                IDBInfo dbinfo = dbservice.GetDatabaseInfo(DatabaseInfos[key]);

                Iprojectinfo info = new projectinfo(dbinfo);
                info.ProjectId = CurrentProjectInfo.ProjectId;
                info.ProjectName = CurrentProjectInfo.ProjectName;
                info.NameSpace = CurrentProjectInfo.NameSpace;
                info.ProjectDescription = CurrentProjectInfo.ProjectDescription;
                service.MergProjectInfoToDatabase(info);
            }


        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DeleteButtonActionCheck())
            {
                // Only a selected database is required, yet every control is still copied into the
                // current entry, so the delete call receives the form's values under that entry.
                ViewToEntity();

                Service.DeleteDatabaseInfo(CurrentDatabaseInfo);
                GetDatabaseInfoList();

                EntityToView();

            }

        }

        private void cbPrjList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected project becomes current and filters the list; a cleared selection keeps
            // the current project, and EntityToView selects it again.
            if (cbPrjList.SelectedItem != null)
            {
                CurrentProjectInfo = ProjectInfos[cbPrjList.SelectedItem.ToString()];
            }
            GetDatabaseInfoList();
            EntityToView();
        }

        private void cbDbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The names in cbDbList are the keys of DatabaseInfos, so this lookup returns the same
            // object the list loaded.
            CurrentDatabaseInfo = DatabaseInfos[cbDbList.SelectedItem.ToString()];
            EntityToView();
        }

        /// <summary>
        /// 检查删除时的操作
        /// </summary>
        /// <returns></returns>
        private bool DeleteButtonActionCheck()
        {
            //数据库名称不能为空
            if (cbDbList.SelectedItem == null)
            {
                MessageBox.Show("please select the database you will delete!");
                cbDbList.Focus();
                return false;
            }
            return true;


        }

        /// <summary>
        /// 检查新增时的操作
        /// </summary>
        /// <returns></returns>
        private bool AddButtonActionCheck()
        {
            //数据库名称不能为空
            if (string.IsNullOrEmpty(tbxDbName.Text))
            {
                MessageBox.Show("The database can't be null, please input the database name!");
                tbxDbName.Focus();
                return false;
            }

            //数据库连接字符串不能为空
            if (string.IsNullOrEmpty(tbxConnStringFroCurrentTool.Text))
            {
                MessageBox.Show("The odbc connection string can't be null, please input odbc connection string!");
                tbxConnStringFroCurrentTool.Focus();
                return false;
            }

            //数据库连接字符串不能为空
            if (string.IsNullOrEmpty(tbxConnString.Text))
            {
                MessageBox.Show("The Connection String can't be null, please input the Connection String!");
                tbxConnString.Focus();
                return false;
            }

           
            // Reached only when the database name and both connection strings are non-empty;
            // whitespace-only text counts as filled in.
            return true;

        }

        private void btnMergPrjInfo_Click(object sender, EventArgs e)
        {
            MergProjectInfoToDatabase();
        }

        private void cbxDBTypeForCurrentTool_SelectedIndexChanged(object sender, EventArgs e)
        {

            //设置对应的ODBCDatabaseType的ConnectionString模板名称
            if (cbxDBTypeForCurrentTool.SelectedItem == null)
            {
                // With no selection there is no type to look up, so the label and schema fields
                // are left as they are.
                return;
            }

            string dbType = cbxDBTypeForCurrentTool.SelectedItem.ToString();
            // Indexing throws KeyNotFoundException for any type that is not a key of
            // ODBCConnString.
            string constr = Constants.ODBCConnString[dbType];

            lblConnString.Text = constr;

            // The comparison uses the DB2 constant from the Customize namespace. Only that type
            // shows the schema name label and box; every other type hides them.
            if (cbxDBTypeForCurrentTool.SelectedItem.ToString()==Com.Pirate.Customize.Common.Constants.DatabaseType.DB2)
            {
                //如果是DB2的话，需要设置一下SchemaName参数
                lbcSchemaName.Visible = true;
                tbxSchemaName.Visible = true;
            }
            else
            {
                lbcSchemaName.Visible = false;
                tbxSchemaName.Visible = false;
            }
       

       
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblConnString.Text);
            // The sample goes both to the clipboard and into the ODBC connection-string box,
            // replacing its text.
            tbxConnStringFroCurrentTool.Text = lblConnString.Text;
        }

        private void cbDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDbType.SelectedItem != null)
            {
                //设置对应的ODBCDatabaseType的ConnectionString模板名称
                string dbTemplateStr = "";
                // Upper-cased before lookup, e.g. MySql becomes MYSQL, so only upper-case template
                // keys can match.
                string dbType = cbDbType.SelectedItem.ToString().ToUpper();
                //在字典里，这样说明选择的内容就是指定的数据库类型
                if (Constants.DAOConnectionStringTemplate.Keys.Contains(dbType))
                {
                    dbTemplateStr = Constants.DAOConnectionStringTemplate[dbType];
                }
                else//如果是SqlDb2可以匹配为DB2等类似的情况
                {
                    //可以在数据里配置类似的字符串
                    var query = from item in Constants.DAOConnectionStringTemplate.Keys
                                where dbType.Contains(item)
                                select item;
                    // As a fallback, any key contained in the upper-cased name matches, e.g. a key
                    // DB2 would match a type SQLDB2. When several keys match, First takes
                    // whichever the dictionary enumerates first.
                    if (query.Count() > 0)
                    {
                        dbTemplateStr = Constants.DAOConnectionStringTemplate[query.First()];
                    }


                }
                // With no exact or partial match the template stays empty, which blanks the sample
                // label, so its copy button then yields an empty string.
                if (string.IsNullOrEmpty(dbTemplateStr))
                {
                    lblAdoConnectionString.Text = "";
                    return;
                }
                // The "Sample:" prefix is what btnAdoTemplateConnStrCopy_Click strips off again.
                lblAdoConnectionString.Text = "Sample:  " + dbTemplateStr;


            }
        }

        private void btnAdoTemplateConnStrCopy_Click(object sender, EventArgs e)
        {
            // Replace removes every occurrence of the prefix and Trim drops the spaces left after
            // it, e.g. "Sample:  X" becomes "X".
            tbxConnString.Text = lblAdoConnectionString.Text.Replace("Sample:","").Trim();
        }
    }
}
