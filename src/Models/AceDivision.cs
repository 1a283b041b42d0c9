namespace Ixdalin.Ace.Authorization.Models
{
    /// <summary>
    /// An ACE division.
    /// </summary>
    public class AceDivision
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
