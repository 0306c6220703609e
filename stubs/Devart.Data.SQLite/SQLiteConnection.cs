// Stand-in for Devart.Data.SQLite, which no registry serves: only the members SwMakroNest calls.
// The work is handed on to Mono.Data.Sqlite from Debian's Mono packages.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Devart.Data.SQLite
{
    public class SQLiteConnection
    {
        private readonly SqliteConnection verbindung;

        public SQLiteConnection(string connectionString)
        {
            verbindung = new SqliteConnection(connectionString);
        }

        public ConnectionState State => verbindung.State;

        public void Open() => verbindung.Open();

        public void Close() => verbindung.Close();

        public DbCommand CreateCommand() => verbindung.CreateCommand();
    }
}
