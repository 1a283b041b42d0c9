using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Reads the access token, which the forwarding API has validated, without a signature check.
    /// </summary>
    public class AccessTokenService : IAccessTokenService
    {
        private readonly JwtSecurityTokenHandler _handler = new JwtSecurityTokenHandler();

        public ClaimsIdentity GetClaimsIdentity(string accessToken)
        {
            if (string.IsNullOrEmpty(accessToken) || !_handler.CanReadToken(accessToken))
            {
                return null;
            }

            return new ClaimsIdentity(_handler.ReadJwtToken(accessToken).Claims, "AccessToken", "name", "role");
        }
    }
}
