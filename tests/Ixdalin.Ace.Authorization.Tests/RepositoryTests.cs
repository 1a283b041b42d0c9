/*
 * Checks each repository query, and the licence query, against the rows TestDatabase inserts.
 */
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Repositories;
using Ixdalin.Ace.Authorization.Services;
using Xunit;

namespace Ixdalin.Ace.Authorization.Tests
{
    public class RepositoryTests
    {
        [Fact]
        public async Task QueriesFollowTheTables()
        {
            var options = TestDatabase.Create();
            var users = new UserRepository(options);
            var workstations = new WsRepository(options);

            Assert.Equal("p1", (await users.GetUserByUserIdAsync("u1")).PersonId);
            Assert.Equal("u1", (await users.GetUserByLogonNameAsync("alice")).Id);
            Assert.Null(await users.GetUserByUserIdAsync("u9"));
            Assert.Null(await users.GetUserByLogonNameAsync("bob"));
            // Only the function stored under this item comes back, not the two stored under the
            // other item.
            Assert.Equal(new[] { "CanUseEventViewer" }, await users.GetAllUserSpecialFunctionsAsync("u1", "FF00000800000A33"));
            // d2 exists but is not linked to u1, so exactly one division is expected.
            var division = Assert.Single(await users.GetAllUserDivisionsAsync("u1"));
            Assert.Equal(("d1", "North"), (division.Id, division.Name));

            var ws = await workstations.GetWsByNameAsync("WS1");
            Assert.Equal(new[] { "FF00000800000A2F" }, await workstations.GetGrantedAppItemsAsync(ws.Id));
            Assert.Null(await workstations.GetWsByNameAsync("WS9"));
            // TestDatabase inserts no licences, so the list is empty.
            Assert.Empty(await new LicenseService(options).GetLicensesAsync());
        }
    }
}
