namespace Com.Pirate.Customize.Common.Constants
{
    /// <summary>
    /// The names of the database types the tool reads a schema from.
    /// </summary>
    public static class DatabaseType
    {
        public const string MySql = "MySql";
        public const string DB2 = "DB2";
        public const string SqlServer = "SqlServer";
    }
}
