// Stand-in for SQL Server (not to be had here): EF 6's own SQL Server provider writes the SQL,
// which then runs on a SQLite file through Mono.Data.Sqlite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace TwoGridsDemo
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlServer = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            Match top = Regex.Match(sqlServer.CommandText, @"^SELECT TOP \((\d+)\)");
            string text = top.Success ? "SELECT" + sqlServer.CommandText.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : sqlServer.CommandText;
            var command = new SqliteCommand(text);
            foreach (DbParameter p in sqlServer.Parameters)
            {
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Gives the fixed token "2008" for any connection without opening it, whereas EF 6's
            // SqlProviderServices derives the token from the connected server's version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }
    }
}
