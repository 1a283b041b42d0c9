/*
 * Holds the claim type strings for event viewer and RPS API config editor rights, built from the
 * shared prefix.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class DlgMgrApiClaimTypes
    {
        // DialogManager API Claim Types
        public const string CanUseEventViewer = GeneralClaimTypes.ClaimsPrefix + "/canuseeventviewer";
        public const string CanUseRpsApiConfigEditor = GeneralClaimTypes.ClaimsPrefix + "/canuserpsapiconfigeditor";
    }
}
