/*
 * Turns a user id into claims in a fixed order: user id, logon name, then the person id when
 * present. One claim per granted division follows, then the user's special functions for the item.
 * The user and functions come from IUserRepository, the divisions from IDivisionService.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.ClaimTypes;
using Ixdalin.Ace.Authorization.Repositories;
using Ixdalin.MessageBroker.Contracts.Payloads;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Builds a user's claims: identity, divisions and the special functions for an item.
    /// </summary>
    public class ClaimService : IClaimService
    {
        private readonly IUserRepository _userRepository;
        private readonly IDivisionService _divisionService;

        public ClaimService(IUserRepository userRepository, IDivisionService divisionService)
        {
            _userRepository = userRepository;
            _divisionService = divisionService;
        }

        public async Task<IList<Claim>> GetAllUserClaimsByUserIdAsync(string userId, string itemId)
        {
            var claims = new List<Claim>();
            var user = await _userRepository.GetUserByUserIdAsync(userId);
            if (user == null)
            {
                // An unknown user gives an empty list, which the caller treats as a refusal.
                return claims;
            }

            claims.Add(new Claim(GeneralClaimTypes.UserId, user.Id));
            claims.Add(new Claim(GeneralClaimTypes.UserName, user.LogonName));
            if (!string.IsNullOrEmpty(user.PersonId))
            {
                claims.Add(new Claim(GeneralClaimTypes.PersonId, user.PersonId));
            }

            var divisions = await _divisionService.GetAllUserDivisionsByUserIdAsync(user.Id);
            // Only the division ids become claims; the names in the dictionary are dropped.
            claims.AddRange(divisions.Keys.Select(id => new Claim(GeneralClaimTypes.GrantedDivision, id)));
            if (itemId != null)
            {
                var functions = await _userRepository.GetAllUserSpecialFunctionsAsync(user.Id, itemId);
                // Each function name is lowercased and appended to the prefix, so "ConfigAlarms"
                // gives the type prefix + "/configalarms" with the value "true". A null itemId
                // skips this query.
                claims.AddRange(functions.Select(name => new Claim(GeneralClaimTypes.ClaimsPrefix + "/" + name.ToLowerInvariant(), "true")));
            }

            return claims;
        }
    }
}
