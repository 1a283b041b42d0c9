/*
 * Reads every licence name from the Licenses table, the same set for every user, and turns each
 * into a claim.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using Ixdalin.Ace.Authorization.ClaimTypes;
using Ixdalin.Ace.Authorization.Configuration;
using Ixdalin.MessageBroker.Contracts.Payloads;
using Microsoft.Data.Sqlite;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Reads the licences from the ACE database as claims.
    /// </summary>
    public class LicenseService : ILicenseService
    {
        private readonly AuthorizationOptions _options;

        public LicenseService(AuthorizationOptions options)
        {
            _options = options;
        }

        public async Task<IList<Claim>> GetLicensesAsync()
        {
            using var connection = new SqliteConnection(_options.ConnectionString);
            var names = await connection.QueryAsync<string>("SELECT Name FROM Licenses");
            // All licence claims share the type prefix + "/license" and differ only in value. An
            // empty table gives an empty list.
            return names.Select(name => new Claim(GeneralClaimTypes.ClaimsPrefix + "/license", name)).ToList();
        }
    }
}
