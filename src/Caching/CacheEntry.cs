using System;

namespace Ixdalin.Ace.Authorization.Caching
{
    /// <summary>
    /// A cached value that reads as default once its expiry time has come.
    /// </summary>
    public class CacheEntry<T>
    {
        private readonly T _response;
        private readonly DateTime _expiresAt;

        public CacheEntry(T response, TimeSpan expireTime)
        {
            _response = response;
            _expiresAt = DateTime.UtcNow + expireTime;
        }

        public bool IsExpired => DateTime.UtcNow >= _expiresAt;

        public T Response => IsExpired ? default(T) : _response;
    }
}
