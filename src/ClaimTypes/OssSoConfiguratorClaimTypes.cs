/*
 * Holds the single claim type string for viewing the OssSo configurator, built from the shared
 * claim prefix.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class OssSoConfiguratorClaimTypes
    {
        // OssSoConfigurator Claim Types
        public const string CanViewOssSoConfigurator = GeneralClaimTypes.ClaimsPrefix + "/canviewosssoconfigurator";
    }
}
