// Stand-in for the message broker's contracts package Ixdalin.MessageBroker.Contracts, which no
// registry serves: only the types that this service uses.
using System.Collections.Generic;
using Ixdalin.MessageBroker.Contracts.Payloads;

namespace Ixdalin.MessageBroker.Contracts.Payloads
{
    /// <summary>
    /// A claim type and its value.
    /// </summary>
    public class Claim
    {
        public Claim(string type, string value)
        {
            Type = type;
            Value = value;
        }

        public string Type { get; }

        public string Value { get; }
    }
}

namespace Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization
{
    /// <summary>
    /// Asks for the claims of the token's user on a workstation for an application item.
    /// </summary>
    public interface IUserAuthorizationRequest
    {
        string AccessToken { get; }

        string WorkstationName { get; }

        string AppItemId { get; }
    }

    /// <summary>
    /// The request as the broker delivers it.
    /// </summary>
    public class UserAuthorizationRequest : IUserAuthorizationRequest
    {
        public string AccessToken { get; set; }

        public string WorkstationName { get; set; }

        public string AppItemId { get; set; }
    }

    /// <summary>
    /// The claims granted; none means the request is refused.
    /// </summary>
    public interface IUserAuthorizationResponse
    {
        IList<Claim> Claims { get; }
    }

    /// <summary>
    /// The response as the broker delivers it.
    /// </summary>
    public class UserAuthorizationResponse : IUserAuthorizationResponse
    {
        public UserAuthorizationResponse(IList<Claim> claims)
        {
            Claims = claims;
        }

        public IList<Claim> Claims { get; }
    }
}
