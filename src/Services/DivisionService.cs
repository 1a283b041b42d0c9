/*
 * Fetches the user's divisions from the repository and keys them by division id, with the name as
 * the value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Repositories;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Gives the user's divisions as id to name.
    /// </summary>
    public class DivisionService : IDivisionService
    {
        private readonly IUserRepository _userRepository;

        public DivisionService(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public async Task<IDictionary<string, string>> GetAllUserDivisionsByUserIdAsync(string userId)
        {
            // ToDictionary throws an ArgumentException if the same division id comes back twice
            // for the user.
            return (await _userRepository.GetAllUserDivisionsAsync(userId)).ToDictionary(d => d.Id, d => d.Name);
        }
    }
}
