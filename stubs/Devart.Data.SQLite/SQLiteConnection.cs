// Ersatz (stand-in) für Devart.Data.SQLite, das kein Paketverzeichnis anbietet: nur die Teile,
// die SwMakroNest aufruft. Die Arbeit macht Mono.Data.Sqlite aus Debians Mono-Paketen.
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
