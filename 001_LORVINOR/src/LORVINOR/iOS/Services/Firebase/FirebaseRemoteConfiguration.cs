/*
 * Fetches and activates Firebase Remote Config and reads string values from it. FetchAndActivate
 * reports its outcome as a bool and does not let exceptions escape. An error whose message ends
 * with the no-defaults marker counts as success, and any other error is logged and gives false.
 * Reads return only values that came from the server; values from defaults, and null config
 * values, give null.
 */
using System;
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using LORVINOR.Core.Interfaces;
using LORVINOR.iOS.Services.Logging;

namespace LORVINOR.iOS.Services.Firebase
{
    public class FirebaseRemoteConfiguration : IRemoteConfiguration
    {
        public async Task<bool> FetchAndActivate(long cacheExpiration)
        {
            try
            {
                var remoteConfig = RemoteConfig.SharedInstance;
                var settings = new RemoteConfigSettings();
                remoteConfig.ConfigSettings = settings;
                // cacheExpiration is in seconds: a config fetched more recently than this is
                // reused rather than fetched again.
                await remoteConfig.FetchAsync(TimeSpan.FromSeconds(cacheExpiration));
                return await remoteConfig.ActivateAsync();
            }
            catch (Exception ex) when (ex.Message.EndsWith(FirebaseError.NO_EXISTING_DEFAULTS_AVAILABLE))
            {
                return true;
            }
            catch (Exception ex)
            {
                Logging.Log(ex);
                return false;
            }
        }

        public object GetValue(string key)
        {
            var value = RemoteConfig.SharedInstance.GetConfigValue(key);
            return value?.Source switch
            {
                RemoteConfigSource.Remote => value.StringValue,
                RemoteConfigSource.Default => null,
                _ => null
            };
        }

        public string GetString(string key)
        {
            var value = GetValue(key);
            // Any value that is not a string, including null, gives null.
            return value as string;
        }
    }
}
