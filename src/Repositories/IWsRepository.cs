using System.Collections.Generic;
using System.Threading.Tasks;
using Ixdalin.Ace.Authorization.Models;

namespace Ixdalin.Ace.Authorization.Repositories
{
    /// <summary>
    /// Repository for accessing workstation configuration data.
    /// This is READ ONLY access on the database.
    /// </summary>
    public interface IWsRepository
    {
        /// <summary>
        /// Looks a workstation up by machine name. GetGrantedAppItemsAsync takes the workstation
        /// id.
        /// </summary>
        Task<AceWorkstation> GetWsByNameAsync(string machineName);

        Task<IEnumerable<string>> GetGrantedAppItemsAsync(string wsId);
    }
}
