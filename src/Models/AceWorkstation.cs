namespace Ixdalin.Ace.Authorization.Models
{
    /// <summary>
    /// An ACE workstation.
    /// </summary>
    public class AceWorkstation
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
