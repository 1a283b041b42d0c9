namespace Ixdalin.Ace.Authorization.Models
{
    /// <summary>
    /// An ACE user.
    /// </summary>
    public class AceUser
    {
        public string Id { get; set; }

        public string LogonName { get; set; }

        public string PersonId { get; set; }
    }
}
