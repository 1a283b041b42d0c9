/*
 * Creates a new SQLite database file for each caller, runs schema.sql, inserts a fixed set of rows
 * and returns options pointing at the file.
 */
using System.IO;
using Ixdalin.Ace.Authorization.Configuration;
using Microsoft.Data.Sqlite;

namespace Ixdalin.Ace.Authorization.Tests
{
    /// <summary>
    /// A temp ACE database made from schema.sql with the rows the tests need.
    /// </summary>
    public static class TestDatabase
    {
        public static AuthorizationOptions Create()
        {
            // Path.GetTempFileName creates an empty file, which SQLite opens as a new database, so
            // every call starts with no tables.
            var options = new AuthorizationOptions { ConnectionString = "Data Source=" + Path.GetTempFileName(), CacheExpireTime = 60 };
            using var connection = new SqliteConnection(options.ConnectionString);
            connection.Open();
            using var command = connection.CreateCommand();
            // schema.sql is read relative to the working directory. The INSERTs give values by
            // position, so they depend on the schema's column order.
            command.CommandText = File.ReadAllText("schema.sql") + @"
INSERT INTO Users VALUES ('u1', 'alice', 'p1');
INSERT INTO Divisions VALUES ('d1', 'North'), ('d2', 'South');
INSERT INTO UserDivisions VALUES ('u1', 'd1');
INSERT INTO Workstations VALUES ('w1', 'WS1');
INSERT INTO WorkstationAppItems VALUES ('w1', 'FF00000800000A2F');
INSERT INTO UserSpecialFunctions VALUES ('u1', 'FF00000800000A2F', 'CanIssueDoorCommands'), ('u1', 'FF00000800000A2F', 'ConfigAlarms'), ('u1', 'FF00000800000A33', 'CanUseEventViewer');";
            command.ExecuteNonQuery();
            return options;
        }
    }
}
