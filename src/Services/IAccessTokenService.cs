using System.Security.Claims;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Processes access tokens and gathers information from it.
    /// </summary>
    public interface IAccessTokenService
    {
        /// <summary>
        /// Builds the identity from the claims carried in the access token.
        /// </summary>
        ClaimsIdentity GetClaimsIdentity(string accessToken);
    }
}
