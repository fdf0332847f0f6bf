/*
 * Gives each field of the Excel template's sheets a fixed cell, so code that reads or fills those
 * sheets asks for a field rather than an address. Each of the four classes wraps the one worksheet
 * handed to its constructor and looks the address up on that sheet on every property read, keeping
 * no other state. The project sheet has its header fields at B2 to B6 and its database table from
 * row 10. A domain object sheet has its header at B2 to B12 and its property table from row 16.
 * The two table classes name only the first data row of their table.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace Com.Pirate.Tool.Client.UI
{
    /// <summary>
    /// Where the template's project sheet shows each project field.
    /// </summary>
    public class ProjectInfoExcelRangeLocation
    {
        private readonly Excel.Worksheet ws;
        /// <summary>
        /// The sheet is not checked here, so a null one fails only when a property is first read.
        /// </summary>
        public ProjectInfoExcelRangeLocation(Excel.Worksheet ws) { this.ws = ws; }

        public Excel.Range ProjectId { get { return ws.Range["B2"]; } }
        public Excel.Range ProjectName { get { return ws.Range["B3"]; } }
        public Excel.Range DbName { get { return ws.Range["B4"]; } }
        public Excel.Range ProjectDescription { get { return ws.Range["B5"]; } }
        public Excel.Range NameSpace { get { return ws.Range["B6"]; } }
    }

    /// <summary>
    /// The first row of the project sheet's database table, one column per field.
    /// </summary>
    public class DatabaseInfoExcelRangeLocation
    {
        private readonly Excel.Worksheet ws;
        public DatabaseInfoExcelRangeLocation(Excel.Worksheet ws) { this.ws = ws; }

        public Excel.Range DatabaseName { get { return ws.Range["A10"]; } }
        public Excel.Range DatabaseType { get { return ws.Range["B10"]; } }
        public Excel.Range ConnectionString { get { return ws.Range["C10"]; } }
        public Excel.Range ODBCDatabaseType { get { return ws.Range["D10"]; } }
        public Excel.Range ODBCConnectionString { get { return ws.Range["E10"]; } }
        public Excel.Range Server { get { return ws.Range["F10"]; } }
        public Excel.Range UserId { get { return ws.Range["G10"]; } }
        public Excel.Range Password { get { return ws.Range["H10"]; } }
        public Excel.Range SchemaName { get { return ws.Range["I10"]; } }
    }

    /// <summary>
    /// Where a domain object sheet shows each domain object field.
    /// </summary>
    public class DomainObjectExcelRangeLocation
    {
        private readonly Excel.Worksheet ws;
        public DomainObjectExcelRangeLocation(Excel.Worksheet ws) { this.ws = ws; }

        /// <summary>
        /// Id and ProjectId both sit at B2, and the header fields below them share rows too, so a
        /// class given the wrong kind of sheet reads its cells without any error.
        /// </summary>
        public Excel.Range Id { get { return ws.Range["B2"]; } }
        public Excel.Range DomainObjectName { get { return ws.Range["B3"]; } }
        public Excel.Range ClassName { get { return ws.Range["B4"]; } }
        public Excel.Range DatabaseName { get { return ws.Range["B5"]; } }
        public Excel.Range DbTableName { get { return ws.Range["B6"]; } }
        public Excel.Range DomainObjectDescription { get { return ws.Range["B7"]; } }
        public Excel.Range DomainObjectAttributes { get { return ws.Range["B8"]; } }
        public Excel.Range Namespace { get { return ws.Range["B9"]; } }
        public Excel.Range OutputPath { get { return ws.Range["B10"]; } }
        public Excel.Range Usings { get { return ws.Range["B11"]; } }
        public Excel.Range Inherits { get { return ws.Range["B12"]; } }
    }

    /// <summary>
    /// The first row of a domain object sheet's property table, one column per field.
    /// </summary>
    public class PropertyInfoExcelRangeLocation
    {
        private readonly Excel.Worksheet ws;
        public PropertyInfoExcelRangeLocation(Excel.Worksheet ws) { this.ws = ws; }

        /// <summary>
        /// Row 16 lies three rows below the last header cell, Inherits at B12.
        /// </summary>
        public Excel.Range PropertyName { get { return ws.Range["A16"]; } }
        public Excel.Range ColumnName { get { return ws.Range["B16"]; } }
        public Excel.Range DataType { get { return ws.Range["C16"]; } }
        public Excel.Range IsNullable { get { return ws.Range["D16"]; } }
        public Excel.Range IsKey { get { return ws.Range["E16"]; } }
    }
}
