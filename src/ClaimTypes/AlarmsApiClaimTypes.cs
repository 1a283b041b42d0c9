/*
 * Holds the claim type strings for alarm category rights, alarm change log viewing and alarm
 * configuration, each built from the shared prefix.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Ace.Authorization.ClaimTypes
{
    [ExcludeFromCodeCoverage]
    public static class AlarmsApiClaimTypes
    {
        // Alarms API Claim Types
        public const string AlarmCategoryThreat = GeneralClaimTypes.ClaimsPrefix + "/alarmcategorythreat";
        public const string AlarmCategoryCritical = GeneralClaimTypes.ClaimsPrefix + "/alarmcategorycritical";
        public const string AlarmCategoryWarning = GeneralClaimTypes.ClaimsPrefix + "/alarmcategorywarning";
        public const string AlarmCategoryMaintenance = GeneralClaimTypes.ClaimsPrefix + "/alarmcategorymaintenance";
        public const string ViewAlarmsChangeLog = GeneralClaimTypes.ClaimsPrefix + "/viewalarmschangelog";
        /// <summary>
        /// This member's name and its claim suffix differ, and consumers match on the string value,
        /// not the name.
        /// </summary>
        public const string ConfigAlarmCategories = GeneralClaimTypes.ClaimsPrefix + "/configalarms";
    }
}
