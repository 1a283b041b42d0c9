/*
 * Collects the application item ID strings that the authorization services compare against. The
 * class is internal, so these constants are visible only inside this assembly.
 */
namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Application item IDs in ACE.
    /// </summary>
    internal static class AceAppItems
    {
        public const string MapViewerAppItemId = "FF00000800000A2F";
        public const string EventViewerAppItemId = "FF00000800000A33";
        public const string RpsApiEditorAppItemId = "FF00000800000C03";
        public const string IntegrationAppItemId = "FF00000800000A40";
        public const string OssSoConfiguratorAppItemId = "FF0000080000CD02";
        public const string InvalidAppItemId = "FFFFFFFFFFFFFFFF";
    }
}
