/*
 * Holds the single claim type string for integration API use, built from the shared claim prefix.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class IntegrationApiClaimTypes
    {
        // Integration API Claim Type
        public const string CanUseIntegrationApi = GeneralClaimTypes.ClaimsPrefix + "/canuseintegrationapi";
    }
}
