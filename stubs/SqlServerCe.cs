// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the package registry here does not
// serve it and its engine is Windows-native. It has only the members the project calls, and they
// hold what is set.
namespace System.Data.SqlServerCe
{
    public class SqlCeTransaction
    {
    }

    public class SqlCeCommand
    {
        public SqlCeTransaction Transaction { get; set; }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand { get; set; }

        public SqlCeCommand InsertCommand { get; set; }

        public SqlCeCommand DeleteCommand { get; set; }

        public SqlCeCommand UpdateCommand { get; set; }
    }
}
