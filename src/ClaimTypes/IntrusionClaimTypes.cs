/*
 * Holds the single claim type string allowing intrusion commands, built from the shared claim
 * prefix.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class IntrusionClaimTypes
    {
        // Intrusion Claim Types
        public const string CanIssueIntrusionCommands = GeneralClaimTypes.ClaimsPrefix + "/canissueintrusioncommands";
    }
}
