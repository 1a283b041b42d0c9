using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Retrieves divisions from the repository.
    /// </summary>
    public interface IDivisionService
    {
        /// <summary>
        /// Returns the divisions granted to the user as key and value strings.
        /// </summary>
        Task<IDictionary<string, string>> GetAllUserDivisionsByUserIdAsync(string userId);
    }
}
