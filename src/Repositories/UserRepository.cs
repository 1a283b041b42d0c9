/*
 * Reads a user by id or logon name, the user's special functions for one item, and the user's
 * divisions. Each call opens its own SQLite connection from the configured string. Dapper opens
 * that connection, binds the anonymous object's members to the @ parameters and maps columns to
 * properties by name.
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
    /// Reads users, their special functions and divisions from the ACE database.
    /// </summary>
    public class UserRepository : IUserRepository
    {
        private readonly AuthorizationOptions _options;

        public UserRepository(AuthorizationOptions options)
        {
            _options = options;
        }

        public async Task<AceUser> GetUserByUserIdAsync(string userId)
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            // When no row matches, the result is null, which callers read as an unknown user.
            return await connection.QueryFirstOrDefaultAsync<AceUser>("SELECT * FROM Users WHERE Id = @userId", new { userId });
        }

        public async Task<IEnumerable<string>> GetAllUserSpecialFunctionsAsync(string userId, string itemId)
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            // Only rows matching both this user and this item count. No rows give an empty
            // sequence, not null.
            return await connection.QueryAsync<string>("SELECT SpecialFunction FROM UserSpecialFunctions WHERE UserId = @userId AND ItemId = @itemId", new { userId, itemId });
        }

        public async Task<IEnumerable<AceDivision>> GetAllUserDivisionsAsync(string userId)
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            // The join keeps only divisions linked to the user in UserDivisions, so unlinked
            // divisions in the table are left out.
            return await connection.QueryAsync<AceDivision>("SELECT d.Id, d.Name FROM Divisions d JOIN UserDivisions ud ON ud.DivisionId = d.Id WHERE ud.UserId = @userId", new { userId });
        }

        public async Task<AceUser> GetUserByLogonNameAsync(string logonname)
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            return await connection.QueryFirstOrDefaultAsync<AceUser>("SELECT * FROM Users WHERE LogonName = @logonname", new { logonname });
        }
    }
}
