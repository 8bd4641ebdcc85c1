// Stand-in for JRO (Microsoft Jet and Replication Objects, a COM library with no Linux build):
// CompactDatabase writes a compacted copy of the source budget file (an SQLite file, see
// stubs/JetOleDb) to the destination's Data Source.
using System;
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface IJetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : IJetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string destination = OleDbConnection.Setting(Destconnection, "Data Source");
            if (System.IO.File.Exists(destination))
                throw new OleDbException("Database '" + destination + "' already exists.");
            using (OleDbConnection con = new OleDbConnection(SourceConnection))
            {
                con.Open();
                using (SqliteCommand com = new SqliteCommand("VACUUM INTO @destination", con.Inner))
                {
                    com.Parameters.AddWithValue("@destination", destination);
                    com.ExecuteNonQuery();
                }
            }
        }
    }
}
