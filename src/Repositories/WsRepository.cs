/*
 * Looks up a workstation by name and lists the item ids granted to a workstation id.
 * UserAuthorizationService calls them in that order, passing the id the first call returned to the
 * second. Each call opens its own SQLite connection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using Ixdalin.Ace.Authorization.Configuration;
using Ixdalin.Ace.Authorization.Models;
using Microsoft.Data.Sqlite;

namespace Ixdalin.Ace.Authorization.Repositories
{
    /// <summary>
    /// Reads workstations and the application items granted to them from the ACE database.
    /// </summary>
    public class WsRepository : IWsRepository
    {
        private readonly AuthorizationOptions _options;

        public WsRepository(AuthorizationOptions options)
        {
            _options = options;
        }

        public async Task<AceWorkstation> GetWsByNameAsync(string machineName)
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            // When no workstation has that name, the result is null.
            return await connection.QueryFirstOrDefaultAsync<AceWorkstation>("SELECT Id, Name FROM Workstations WHERE Name = @machineName", new { machineName });
        }

        public async Task<IEnumerable<string>> GetGrantedAppItemsAsync(string wsId)
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            // The ids come back as plain strings, which the caller checks with an exact Contains.
            return await connection.QueryAsync<string>("SELECT ItemId FROM WorkstationAppItems WHERE WsId = @wsId", new { wsId });
        }
    }
}
