using System.Collections.Generic;
using System.Threading.Tasks;
using Ixdalin.MessageBroker.Contracts.Payloads;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Retrieves claims.
    /// </summary>
    public interface IClaimService
    {
        /// <summary>
        /// Retrieves user claims from repositories.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="itemId">The application id.</param>
        /// <returns>User claims.</returns>
        Task<IList<Claim>> GetAllUserClaimsByUserIdAsync(string userId, string itemId);
    }
}
