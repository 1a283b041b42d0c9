/*
 * Holds a fixed table from API process name to the item ids a request from that process is checked
 * against. Several processes share one item, and one process maps to two items.
 */
using System;
using System.Collections.Generic;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Maps API process names, ignoring case, to the ACE item ids they are checked against.
    /// </summary>
    public class AuthMappingService : IAuthMappingService
    {
        /// <summary>
        /// Because the comparer is OrdinalIgnoreCase, "ixdalin.ace.dlgmgrapi" finds the DlgMgrApi
        /// entry.
        /// </summary>
        private static readonly Dictionary<string, string[]> _itemIds = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["Ixdalin.Ace.MapViewApi"] = new[] { AceAppItems.MapViewerAppItemId },
            ["Ixdalin.Ace.AccessApi"] = new[] { AceAppItems.MapViewerAppItemId },
            ["Ixdalin.Ace.AlarmsApi"] = new[] { AceAppItems.MapViewerAppItemId },
            ["Ixdalin.Ace.IntrusionApi"] = new[] { AceAppItems.MapViewerAppItemId },
            ["Ixdalin.Ace.DlgMgrApi"] = new[] { AceAppItems.EventViewerAppItemId, AceAppItems.RpsApiEditorAppItemId },
            ["Ixdalin.Ace.IntegrationApi"] = new[] { AceAppItems.IntegrationAppItemId },
            ["Ixdalin.Ace.OssSoConfigurator"] = new[] { AceAppItems.OssSoConfiguratorAppItemId },
        };

        public IEnumerable<string> GetAceAItemIds(string apiProcessName)
        {
            // The null check comes first because Dictionary.TryGetValue throws on a null key. A
            // null name and an unknown name both give the single InvalidAppItemId.
            return apiProcessName != null && _itemIds.TryGetValue(apiProcessName, out var ids) ? ids : new[] { AceAppItems.InvalidAppItemId };
        }
    }
}
