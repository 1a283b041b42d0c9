/*
 * Runs UserAuthorizationService with the real repositories and services over a fresh test
 * database. It checks which claims a granted request gets, that refusals get none, that a repeat
 * comes from the cache, and how process names map to items.
 */
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Caching;
using Ixdalin.Ace.Authorization.ClaimTypes;
using Ixdalin.Ace.Authorization.Repositories;
using Ixdalin.Ace.Authorization.Services;
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Ixdalin.Ace.Authorization.Tests
{
    public class UserAuthorizationServiceTests
    {
        private const string Alice = "eyJhbGciOiJub25lIiwidHlwIjoiSldUIn0.eyJuYW1lIjoiYWxpY2UifQ.";
        private const string MapViewer = "FF00000800000A2F";

        /// <summary>
        /// Each call gets its own database and cache, so ClaimsAsync never sees an earlier answer.
        /// </summary>
        private static UserAuthorizationService Create()
        {
            var options = TestDatabase.Create();
            var users = new UserRepository(options);
            return new UserAuthorizationService(new RequestCache(NullLogger<RequestCache>.Instance, options), new AccessTokenService(), users, new WsRepository(options), new ClaimService(users, new DivisionService(users)), new LicenseService(options));
        }

        private static async Task<string[]> ClaimsAsync(string token, string workstation, string item)
        {
            var response = await Create().HandleRequestAsync(new UserAuthorizationRequest { AccessToken = token, WorkstationName = workstation, AppItemId = item });
            // Each claim is flattened to type=value so whole lists can be compared in order.
            return response.Claims.Select(c => c.Type + "=" + c.Value).ToArray();
        }

        [Fact]
        public async Task GrantedItemGivesUserDivisionsAndSpecialFunctions()
        {
            var user = new[] { GeneralClaimTypes.UserId + "=u1", GeneralClaimTypes.UserName + "=alice", GeneralClaimTypes.PersonId + "=p1", GeneralClaimTypes.GrantedDivision + "=d1" };
            // WS1 is granted this item, so the user claims are followed by the item's two special
            // functions. No licences follow because the database has none.
            Assert.Equal(user.Concat(new[] { AccessApiClaimTypes.CanIssueDoorCommands + "=true", AlarmsApiClaimTypes.ConfigAlarmCategories + "=true" }), await ClaimsAsync(Alice, "WS1", MapViewer));
            // A null item skips the workstation check, so the unknown WS9 still passes, and no
            // special functions are read.
            Assert.Equal(user, await ClaimsAsync(Alice, "WS9", null));
        }

        /// <summary>
        /// The cases cover an unreadable token, a second token that must be refused, an item WS1 is
        /// not granted, and a workstation that does not exist.
        /// </summary>
        [Theory]
        [InlineData("not-a-token", "WS1", MapViewer)]
        [InlineData("eyJhbGciOiJub25lIiwidHlwIjoiSldUIn0.eyJuYW1lIjoiYm9iIn0.", "WS1", MapViewer)]
        [InlineData(Alice, "WS1", "FF00000800000A33")]
        [InlineData(Alice, "WS9", MapViewer)]
        public async Task RefusalGivesNoClaims(string token, string workstation, string item)
        {
            Assert.Empty(await ClaimsAsync(token, workstation, item));
        }

        [Fact]
        public async Task RepeatedRequestIsAnsweredFromCache()
        {
            var service = Create();
            var request = new UserAuthorizationRequest { AccessToken = Alice, WorkstationName = "WS1", AppItemId = MapViewer };
            // Getting the same instance twice shows that the second answer came from the cache.
            Assert.Same(await service.HandleRequestAsync(request), await service.HandleRequestAsync(request));
        }

        [Fact]
        public void MapsProcessNamesToItems()
        {
            var mapping = new AuthMappingService();
            Assert.Equal(new[] { "FF00000800000A33", "FF00000800000C03" }, mapping.GetAceAItemIds("ixdalin.ace.dlgmgrapi"));
            // An unknown name maps to the single invalid id.
            Assert.Equal(new[] { "FFFFFFFFFFFFFFFF" }, mapping.GetAceAItemIds("Other"));
        }
    }
}
