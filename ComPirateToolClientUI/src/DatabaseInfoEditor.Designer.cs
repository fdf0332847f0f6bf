namespace Com.Pirate.Tool.Client.UI
{
    partial class DatabaseInfoEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbxPort = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnClearDomainObjects = new System.Windows.Forms.Button();
            this.tbxSchemaName = new System.Windows.Forms.TextBox();
            this.btnMergPrjInfo = new System.Windows.Forms.Button();
            this.btnPrjInfoGen = new System.Windows.Forms.Button();
            this.tbxConnStringFroCurrentTool = new System.Windows.Forms.TextBox();
            this.tbxConnString = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tbxPwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblConnString = new System.Windows.Forms.Label();
            this.tbxUid = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxServer = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxDbName = new System.Windows.Forms.TextBox();
            this.lbcSchemaName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrjList = new System.Windows.Forms.ComboBox();
            this.cbDbList = new System.Windows.Forms.ComboBox();
            this.cbxDBTypeForCurrentTool = new System.Windows.Forms.ComboBox();
            this.cbDbType = new System.Windows.Forms.ComboBox();
            this.lblAdoConnectionString = new System.Windows.Forms.Label();
            this.btnAdoTemplateConnStrCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbxPort
            // 
            this.tbxPort.Location = new System.Drawing.Point(163, 389);
            this.tbxPort.Name = "tbxPort";
            this.tbxPort.Size = new System.Drawing.Size(100, 19);
            this.tbxPort.TabIndex = 40;
            this.tbxPort.Visible = false;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(482, 137);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(74, 32);
            this.btnCopy.TabIndex = 39;
            this.btnCopy.Text = "Template String Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(85, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(202, 12);
            this.label11.TabIndex = 38;
            this.label11.Text = "DB Configuration Info for Current Tool";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(85, 233);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(199, 12);
            this.label10.TabIndex = 38;
            this.label10.Text = "DB Configuration Info for your project";
            // 
            // btnClearDomainObjects
            // 
            this.btnClearDomainObjects.Location = new System.Drawing.Point(48, 413);
            this.btnClearDomainObjects.Name = "btnClearDomainObjects";
            this.btnClearDomainObjects.Size = new System.Drawing.Size(180, 30);
            this.btnClearDomainObjects.TabIndex = 37;
            this.btnClearDomainObjects.Text = "Clear DomainObjects Contents";
            this.btnClearDomainObjects.UseVisualStyleBackColor = true;
            this.btnClearDomainObjects.Visible = false;
            // 
            // tbxSchemaName
            // 
            this.tbxSchemaName.Location = new System.Drawing.Point(459, 268);
            this.tbxSchemaName.Name = "tbxSchemaName";
            this.tbxSchemaName.Size = new System.Drawing.Size(100, 19);
            this.tbxSchemaName.TabIndex = 7;
            // 
            // btnMergPrjInfo
            // 
            this.btnMergPrjInfo.Location = new System.Drawing.Point(440, 418);
            this.btnMergPrjInfo.Name = "btnMergPrjInfo";
            this.btnMergPrjInfo.Size = new System.Drawing.Size(161, 25);
            this.btnMergPrjInfo.TabIndex = 35;
            this.btnMergPrjInfo.Text = "Merg Project Info";
            this.btnMergPrjInfo.UseVisualStyleBackColor = true;
            this.btnMergPrjInfo.Visible = false;
            this.btnMergPrjInfo.Click += new System.EventHandler(this.btnMergPrjInfo_Click);
            // 
            // btnPrjInfoGen
            // 
            this.btnPrjInfoGen.Location = new System.Drawing.Point(258, 418);
            this.btnPrjInfoGen.Name = "btnPrjInfoGen";
            this.btnPrjInfoGen.Size = new System.Drawing.Size(162, 25);
            this.btnPrjInfoGen.TabIndex = 34;
            this.btnPrjInfoGen.Text = "Generate Project Info";
            this.btnPrjInfoGen.UseVisualStyleBackColor = true;
            this.btnPrjInfoGen.Visible = false;
            // 
            // tbxConnStringFroCurrentTool
            // 
            this.tbxConnStringFroCurrentTool.Location = new System.Drawing.Point(87, 171);
            this.tbxConnStringFroCurrentTool.Multiline = true;
            this.tbxConnStringFroCurrentTool.Name = "tbxConnStringFroCurrentTool";
            this.tbxConnStringFroCurrentTool.Size = new System.Drawing.Size(469, 43);
            this.tbxConnStringFroCurrentTool.TabIndex = 4;
            // 
            // tbxConnString
            // 
            this.tbxConnString.Location = new System.Drawing.Point(87, 342);
            this.tbxConnString.Multiline = true;
            this.tbxConnString.Name = "tbxConnString";
            this.tbxConnString.Size = new System.Drawing.Size(469, 41);
            this.tbxConnString.TabIndex = 11;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(414, 83);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(145, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(414, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(145, 23);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tbxPwd
            // 
            this.tbxPwd.Location = new System.Drawing.Point(375, 389);
            this.tbxPwd.Name = "tbxPwd";
            this.tbxPwd.Size = new System.Drawing.Size(100, 19);
            this.tbxPwd.TabIndex = 10;
            this.tbxPwd.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(591, 371);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "Password";
            this.label4.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.Location = new System.Drawing.Point(85, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 26);
            this.label9.TabIndex = 15;
            this.label9.Text = "ODBC Connection String Sample";
            // 
            // lblConnString
            // 
            this.lblConnString.AutoEllipsis = true;
            this.lblConnString.Location = new System.Drawing.Point(189, 142);
            this.lblConnString.Name = "lblConnString";
            this.lblConnString.Size = new System.Drawing.Size(278, 26);
            this.lblConnString.TabIndex = 15;
            // 
            // tbxUid
            // 
            this.tbxUid.Location = new System.Drawing.Point(269, 389);
            this.tbxUid.Name = "tbxUid";
            this.tbxUid.Size = new System.Drawing.Size(100, 19);
            this.tbxUid.TabIndex = 9;
            this.tbxUid.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(85, 312);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "Connection String";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(601, 384);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "User ID";
            this.label3.Visible = false;
            // 
            // tbxServer
            // 
            this.tbxServer.Location = new System.Drawing.Point(48, 389);
            this.tbxServer.Name = "tbxServer";
            this.tbxServer.Size = new System.Drawing.Size(109, 19);
            this.tbxServer.TabIndex = 8;
            this.tbxServer.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(607, 396);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "Port";
            this.label13.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(607, 418);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "Server";
            this.label5.Visible = false;
            // 
            // tbxDbName
            // 
            this.tbxDbName.Location = new System.Drawing.Point(320, 269);
            this.tbxDbName.Name = "tbxDbName";
            this.tbxDbName.Size = new System.Drawing.Size(100, 19);
            this.tbxDbName.TabIndex = 6;
            // 
            // lbcSchemaName
            // 
            this.lbcSchemaName.AutoSize = true;
            this.lbcSchemaName.Location = new System.Drawing.Point(457, 254);
            this.lbcSchemaName.Name = "lbcSchemaName";
            this.lbcSchemaName.Size = new System.Drawing.Size(74, 12);
            this.lbcSchemaName.TabIndex = 20;
            this.lbcSchemaName.Text = "SchemaName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(318, 254);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "DbName";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(85, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "Project List";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(85, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "Database List";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(85, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "DB Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(85, 254);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "Ibatis DB Privider Type";
            // 
            // cbPrjList
            // 
            this.cbPrjList.Enabled = false;
            this.cbPrjList.FormattingEnabled = true;
            this.cbPrjList.Items.AddRange(new object[] {
            "MySql",
            "DB2",
            "SqlServer"});
            this.cbPrjList.Location = new System.Drawing.Point(167, 20);
            this.cbPrjList.Name = "cbPrjList";
            this.cbPrjList.Size = new System.Drawing.Size(165, 20);
            this.cbPrjList.TabIndex = 1;
            this.cbPrjList.SelectedIndexChanged += new System.EventHandler(this.cbPrjList_SelectedIndexChanged);
            // 
            // cbDbList
            // 
            this.cbDbList.FormattingEnabled = true;
            this.cbDbList.Location = new System.Drawing.Point(167, 46);
            this.cbDbList.Name = "cbDbList";
            this.cbDbList.Size = new System.Drawing.Size(165, 20);
            this.cbDbList.TabIndex = 2;
            this.cbDbList.SelectedIndexChanged += new System.EventHandler(this.cbDbList_SelectedIndexChanged);
            // 
            // cbxDBTypeForCurrentTool
            // 
            this.cbxDBTypeForCurrentTool.FormattingEnabled = true;
            this.cbxDBTypeForCurrentTool.Items.AddRange(new object[] {
            "MySql",
            "DB2",
            "MSACCESS",
            "SqlServer",
            "ORCALE"});
            this.cbxDBTypeForCurrentTool.Location = new System.Drawing.Point(167, 109);
            this.cbxDBTypeForCurrentTool.Name = "cbxDBTypeForCurrentTool";
            this.cbxDBTypeForCurrentTool.Size = new System.Drawing.Size(165, 20);
            this.cbxDBTypeForCurrentTool.TabIndex = 3;
            this.cbxDBTypeForCurrentTool.SelectedIndexChanged += new System.EventHandler(this.cbxDBTypeForCurrentTool_SelectedIndexChanged);
            // 
            // cbDbType
            // 
            this.cbDbType.FormattingEnabled = true;
            this.cbDbType.Items.AddRange(new object[] {
            "MySql",
            "DB2",
            "SqlServer"});
            this.cbDbType.Location = new System.Drawing.Point(87, 269);
            this.cbDbType.Name = "cbDbType";
            this.cbDbType.Size = new System.Drawing.Size(165, 20);
            this.cbDbType.TabIndex = 5;
            this.cbDbType.SelectedIndexChanged += new System.EventHandler(this.cbDbType_SelectedIndexChanged);
            // 
            // lblAdoConnectionString
            // 
            this.lblAdoConnectionString.AutoEllipsis = true;
            this.lblAdoConnectionString.Location = new System.Drawing.Point(189, 292);
            this.lblAdoConnectionString.Name = "lblAdoConnectionString";
            this.lblAdoConnectionString.Size = new System.Drawing.Size(294, 47);
            this.lblAdoConnectionString.TabIndex = 15;
            // 
            // btnAdoTemplateConnStrCopy
            // 
            this.btnAdoTemplateConnStrCopy.Location = new System.Drawing.Point(482, 293);
            this.btnAdoTemplateConnStrCopy.Name = "btnAdoTemplateConnStrCopy";
            this.btnAdoTemplateConnStrCopy.Size = new System.Drawing.Size(75, 42);
            this.btnAdoTemplateConnStrCopy.TabIndex = 41;
            this.btnAdoTemplateConnStrCopy.Text = "Template String Copy";
            this.btnAdoTemplateConnStrCopy.UseVisualStyleBackColor = true;
            this.btnAdoTemplateConnStrCopy.Click += new System.EventHandler(this.btnAdoTemplateConnStrCopy_Click);
            // 
            // DatabaseInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 445);
            this.Controls.Add(this.btnAdoTemplateConnStrCopy);
            this.Controls.Add(this.tbxPort);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnClearDomainObjects);
            this.Controls.Add(this.tbxSchemaName);
            this.Controls.Add(this.btnMergPrjInfo);
            this.Controls.Add(this.btnPrjInfoGen);
            this.Controls.Add(this.tbxConnStringFroCurrentTool);
            this.Controls.Add(this.tbxConnString);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tbxPwd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblAdoConnectionString);
            this.Controls.Add(this.lblConnString);
            this.Controls.Add(this.tbxUid);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxServer);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxDbName);
            this.Controls.Add(this.lbcSchemaName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPrjList);
            this.Controls.Add(this.cbDbList);
            this.Controls.Add(this.cbxDBTypeForCurrentTool);
            this.Controls.Add(this.cbDbType);
            this.Name = "DatabaseInfoEditor";
            this.Text = "DatabaseInfoEditor";
            this.Load += new System.EventHandler(this.DatabaseInfoEditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClearDomainObjects;
        private System.Windows.Forms.TextBox tbxSchemaName;
        private System.Windows.Forms.Button btnMergPrjInfo;
        private System.Windows.Forms.Button btnPrjInfoGen;
        private System.Windows.Forms.TextBox tbxConnString;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox tbxPwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxUid;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxDbName;
        private System.Windows.Forms.Label lbcSchemaName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPrjList;
        private System.Windows.Forms.ComboBox cbDbList;
        private System.Windows.Forms.ComboBox cbDbType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbxDBTypeForCurrentTool;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblConnString;
        private System.Windows.Forms.TextBox tbxConnStringFroCurrentTool;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxPort;
        private System.Windows.Forms.Label lblAdoConnectionString;
        private System.Windows.Forms.Button btnAdoTemplateConnStrCopy;
    }
}
