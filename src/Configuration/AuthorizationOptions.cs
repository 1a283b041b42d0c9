namespace Ixdalin.Ace.Authorization.Configuration
{
    /// <summary>
    /// Settings of the service.
    /// </summary>
    public class AuthorizationOptions
    {
        /// <summary>
        /// Seconds a response stays cached; RequestCache clamps it to 0..300.
        /// </summary>
        public int CacheExpireTime { get; set; }

        /// <summary>
        /// Connection string of the ACE database.
        /// </summary>
        public string ConnectionString { get; set; }
    }
}
