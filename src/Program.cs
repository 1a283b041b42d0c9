/*
 * Wires the authorization services together by hand and answers requests read from standard input
 * until the input ends. Each line gives a token, a workstation and an API process. The process
 * name expands to one or more item ids, and each id goes as a separate request through
 * UserAuthorizationService, which checks RequestCache before the database. Each answer is written
 * to standard output as the item id followed by its claims, or "denied" when none come back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Caching;
using Ixdalin.Ace.Authorization.Configuration;
using Ixdalin.Ace.Authorization.Repositories;
using Ixdalin.Ace.Authorization.Services;
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;
using Microsoft.Extensions.Logging;

namespace Ixdalin.Ace.Authorization
{
    /// <summary>
    /// Starts the service. Standard input stands in for the message broker: one request a line.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: Ixdalin.Ace.Authorization <connectionString> [cacheExpireSeconds]");
                return 1;
            }

            // A missing second argument means a 60-second cache. A non-numeric one makes int.Parse
            // throw a FormatException before anything starts.
            var options = new AuthorizationOptions { ConnectionString = args[0], CacheExpireTime = args.Length > 1 ? int.Parse(args[1]) : 60 };
            // The console logger sends every level from Trace up to standard error, so standard
            // output holds only the answers. The factory is declared before the cache, so it is
            // disposed after it.
            using var loggerFactory = LoggerFactory.Create(builder => builder.SetMinimumLevel(LogLevel.Debug).AddConsole(console => console.LogToStandardErrorThreshold = LogLevel.Trace));
            using var cache = new RequestCache(loggerFactory.CreateLogger<RequestCache>(), options);
            var userRepository = new UserRepository(options);
            var wsRepository = new WsRepository(options);
            var licenseService = new LicenseService(options);
            // DivisionService must exist before ClaimService, which takes it. The one
            // UserRepository is shared by these services and UserAuthorizationService.
            var divisionService = new DivisionService(userRepository);
            var claimService = new ClaimService(userRepository, divisionService);
            var accessTokenService = new AccessTokenService();
            var userAuthorizationService = new UserAuthorizationService(cache, accessTokenService, userRepository, wsRepository, claimService, licenseService);
            var authMappingService = new AuthMappingService();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                // Empty entries are dropped, so runs of spaces do not count as fields. A line with
                // any other count prints the hint and the loop goes on.
                if (fields.Length != 3)
                {
                    Console.Error.WriteLine("Expected: accessToken workstationName apiProcessName");
                    continue;
                }

                // An unknown process name still yields one item id, so the line still gets an
                // answer.
                foreach (var itemId in authMappingService.GetAceAItemIds(fields[2]))
                {
                    var request = new UserAuthorizationRequest { AccessToken = fields[0], WorkstationName = fields[1], AppItemId = itemId };
                    var response = await userAuthorizationService.HandleRequestAsync(request);
                    Console.WriteLine(itemId + ": " + (response.Claims.Count == 0 ? "denied" : string.Join(" ", response.Claims.Select(c => c.Type + "=" + c.Value))));
                }
            }

            return 0;
        }
    }
}
