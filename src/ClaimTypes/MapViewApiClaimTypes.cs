/*
 * Holds the claim type strings for map rights: viewing online swipes, viewing maps and changing
 * maps, each built from the shared prefix.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class MapViewApiClaimTypes
    {
        // Map API Claim Types
        public const string ViewOnlineSwipe = GeneralClaimTypes.ClaimsPrefix + "/viewonlineswipe";
        public const string CanViewMaps = GeneralClaimTypes.ClaimsPrefix + "/canviewmaps";
        public const string CanChangeMaps = GeneralClaimTypes.ClaimsPrefix + "/canchangemaps";
    }
}
