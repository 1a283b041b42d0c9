using System.Collections.Generic;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Provides a mechanism to map between the Api process names and the Ace ItemIds for authorization checks.
    /// </summary>
    public interface IAuthMappingService
    {
        /// <summary>
        /// Provides a list of Ace ItemIds for each given process name.
        /// </summary>
        /// <param name="apiProcessName">List of full process names of APIs.</param>
        /// <returns>List of ItemIds.</returns>
        IEnumerable<string> GetAceAItemIds(string apiProcessName);
    }
}
