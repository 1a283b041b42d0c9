/*
 * Answers a request from the cache when it can. Otherwise it resolves the user from the token,
 * checks the workstation grant for the item, gathers the user's claims and appends every licence
 * claim, then caches the answer. Each refusal, whether from an unreadable token, an unknown user
 * or an ungranted item, yields an empty claim list, and that empty answer is cached too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Caching;
using Ixdalin.Ace.Authorization.Repositories;
using Ixdalin.MessageBroker.Contracts.Payloads;
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Answers a request with the claims of the token's user, or with none when it is refused.
    /// </summary>
    public class UserAuthorizationService : IUserAuthorizationService
    {
        private readonly IRequestCache _cache;
        private readonly IAccessTokenService _accessTokenService;
        private readonly IUserRepository _userRepository;
        private readonly IWsRepository _wsRepository;
        private readonly IClaimService _claimService;
        private readonly ILicenseService _licenseService;

        public UserAuthorizationService(IRequestCache cache, IAccessTokenService accessTokenService, IUserRepository userRepository, IWsRepository wsRepository, IClaimService claimService, ILicenseService licenseService)
        {
            _cache = cache;
            _accessTokenService = accessTokenService;
            _userRepository = userRepository;
            _wsRepository = wsRepository;
            _claimService = claimService;
            _licenseService = licenseService;
        }

        public async Task<IUserAuthorizationResponse> HandleRequestAsync(IUserAuthorizationRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // A cache miss comes back as null. A hit is returned as is, without touching the
            // database.
            var response = _cache.GetResponse(request);
            if (response == null)
            {
                response = new UserAuthorizationResponse(await GetClaimsAsync(request));
                // The cache holds the same instance that is returned, so a repeated request gets
                // the identical object back.
                _cache.Update(request, response);
            }

            return response;
        }

        private async Task<IList<Claim>> GetClaimsAsync(IUserAuthorizationRequest request)
        {
            var identity = _accessTokenService.GetClaimsIdentity(request.AccessToken);
            // identity.Name is the token's "name" claim, as AccessTokenService sets it, and it is
            // looked up as a logon name.
            var user = identity == null ? null : await _userRepository.GetUserByLogonNameAsync(identity.Name);
            // A null AppItemId skips the workstation check. The check runs only after a user has
            // been found.
            if (user == null || (request.AppItemId != null && !await IsGrantedAsync(request.WorkstationName, request.AppItemId)))
            {
                return new List<Claim>();
            }

            var claims = await _claimService.GetAllUserClaimsByUserIdAsync(user.Id, request.AppItemId);
            return claims.Concat(await _licenseService.GetLicensesAsync()).ToList();
        }

        private async Task<bool> IsGrantedAsync(string workstationName, string itemId)
        {
            var workstation = await _wsRepository.GetWsByNameAsync(workstationName);
            // An unknown workstation counts as not granted. Otherwise the item id must match one
            // of the granted ids exactly.
            return workstation != null && (await _wsRepository.GetGrantedAppItemsAsync(workstation.Id)).Contains(itemId);
        }
    }
}
