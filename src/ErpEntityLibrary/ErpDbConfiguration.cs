using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace ErpEntityLibrary
{
    /// <summary>
    /// Registers the SQLite provider in code, since nothing reads machine.config on .NET. The schema
    /// comes from schema.sql, so EF neither creates nor checks the database.
    /// </summary>
    public class ErpDbConfiguration : DbConfiguration
    {
        public ErpDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetDatabaseInitializer<Erp_EntitiyEntities>(null);
        }
    }
}
