using System.Collections.Generic;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Models;

namespace Ixdalin.Ace.Authorization.Repositories
{
    /// <summary>
    /// Repository for accessing user configuration data.
    /// This is READ ONLY access on the database.
    /// </summary>
    public interface IUserRepository
    {
        Task<AceUser> GetUserByUserIdAsync(string userId);

        /// <summary>
        /// Returns the special functions the user holds for a single application item.
        /// </summary>
        Task<IEnumerable<string>> GetAllUserSpecialFunctionsAsync(string userId, string itemId);

        Task<IEnumerable<AceDivision>> GetAllUserDivisionsAsync(string userId);

        /// <summary>
        /// Looks the user up by logon name instead of by user id.
        /// </summary>
        Task<AceUser> GetUserByLogonNameAsync(string logonname);
    }
}
