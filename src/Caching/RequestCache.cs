/*
 * Keeps authorization responses in memory under a key built from access token, workstation name
 * and app item. Update stores a response with the configured lifetime, GetResponse reads it back,
 * and a background timer purges expired entries. Every dictionary access is locked on _cache
 * because the timer callback runs on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ixdalin.Ace.Authorization.Configuration;
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;
using Microsoft.Extensions.Logging;

namespace Ixdalin.Ace.Authorization.Caching
{
    public class RequestCache : IRequestCache, IDisposable
    {
        private readonly Dictionary<string, CacheEntry<IUserAuthorizationResponse>> _cache;
        private readonly ILogger<RequestCache> _logger;
        private readonly TimeSpan _expireTime;
        private readonly bool _noCaching;  // True if cache is disabled (== 0).
        private readonly Timer _timer;
        private bool disposedValue;

        public RequestCache(ILogger<RequestCache> logger, AuthorizationOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            // Clamps the lifetime into 0..300 seconds and writes the value back into the passed
            // options object; for example -5 becomes 0, which disables caching, and 600 becomes
            // 300.
            if (options.CacheExpireTime < 0)
            {
                options.CacheExpireTime = 0;
            }
            else if (options.CacheExpireTime > 300)
            {
                options.CacheExpireTime = 300;
            }

            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _cache = new Dictionary<string, CacheEntry<IUserAuthorizationResponse>>();
            _expireTime = TimeSpan.FromSeconds(options.CacheExpireTime);
            _noCaching = options.CacheExpireTime == 0;

            // The timer starts even when caching is disabled, and only Dispose stops it.
            _timer = new Timer(TimerCallback, null, 60, 60);
        }

        public IUserAuthorizationResponse GetResponse(IUserAuthorizationRequest request)
        {
            // This returns before the null check, so with caching disabled a null request yields
            // null instead of throwing.
            if (_noCaching)
            {
                return null;
            }

            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            var key = BuildKey(request);

            CacheEntry<IUserAuthorizationResponse> entry;
            lock (_cache)
            {
                if (!_cache.TryGetValue(key, out entry))
                {
                    return null;
                }
            }

            // Expiry is not checked on lookup, so an entry stays returnable until TimerCallback
            // removes it.
            var response = entry.Response;
            if (response != null)
            {
                _logger.LogDebug("Response was taken from cache");
            }

            return response;
        }

        public void Update(IUserAuthorizationRequest request, IUserAuthorizationResponse response)
        {
            if (_noCaching)
            {
                return;
            }

            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            var key = BuildKey(request);

            lock (_cache)
            {
                // Replaces any existing entry for the key with one built from the configured
                // lifetime.
                _cache[key] = new CacheEntry<IUserAuthorizationResponse>(response, _expireTime);
            }
        }

        private static string BuildKey(IUserAuthorizationRequest request)
        {
            // A missing workstation or app item becomes "???"; for example token "abc", no
            // workstation and app item "X" give "abc_???_X".
            return request.AccessToken + "_" + (request.WorkstationName ?? "???") + "_" + (request.AppItemId ?? "???");
        }

        private void TimerCallback(object state)
        {
            var cleaned = 0;
            lock (_cache)
            {
                // Keys are copied first because removing from a Dictionary while enumerating it
                // throws InvalidOperationException.
                foreach (var key in _cache.Keys.ToList())
                {
                    if (_cache[key].IsExpired)
                    {
                        _cache.Remove(key);
                        cleaned++;
                    }
                }
            }

            if (cleaned > 0)
            {
                _logger.LogDebug("Purged cache by {0} entries", cleaned);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls harmless; only the timer is released, and cached
            // entries remain.
            if (!disposedValue)
            {
                if (disposing)
                {
                    _timer?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
