/*
 * Holds the claim type strings that grant command rights in the access API, each built from the
 * shared prefix in GeneralClaimTypes.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class AccessApiClaimTypes
    {
        // Access API Claim Types
        public const string CanIssueDoorCommands = GeneralClaimTypes.ClaimsPrefix + "/canissuedoorcommands";
        /// <summary>
        /// These are const, so their values are compiled into any consuming assembly, and changing
        /// one means recompiling its consumers.
        /// </summary>
        public const string CanIssueReaderCommands = GeneralClaimTypes.ClaimsPrefix + "/canissuereadercommands";
        public const string CanIssueControllerCommands = GeneralClaimTypes.ClaimsPrefix + "/canissuecontrollercommands";
        public const string CanIssueSystemCommands = GeneralClaimTypes.ClaimsPrefix + "/canissuesystemcommands";
        public const string CanIssueSpecialDoorCommands = GeneralClaimTypes.ClaimsPrefix + "/canissuespecialdoorcommands";
        public const string CanIssueDipDopCommands = GeneralClaimTypes.ClaimsPrefix + "/canissuedipdopcommands";
    }
}
