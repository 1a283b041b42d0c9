/*
 * Defines the shared claim prefix and the general identity and division claim types. The prefix is
 * internal, so only this assembly composes claim types from it.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class GeneralClaimTypes
    {
        // Values
        internal const string ClaimsPrefix = "http://dalrilin.com/claims";

        // General Claim Types
        public const string UserName = ClaimsPrefix + "/username";
        public const string PersonId = ClaimsPrefix + "/personid";
        public const string UserId = ClaimsPrefix + "/userid";
        public const string GrantedDivision = ClaimsPrefix + "/granteddivision";
    }
}
