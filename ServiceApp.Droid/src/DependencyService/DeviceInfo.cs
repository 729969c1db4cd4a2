/*
 * Reports the device's region as a two-letter ISO code, taken from the current .NET RegionInfo.
 */
using ServiceApp.Core.DependencyService;
using System.Globalization;

namespace ServiceApp.Droid.DependencyService
{
    public class DeviceInfo : IDeviceInfo
    {
        public string GetCountryCode()
        {
            return RegionInfo.CurrentRegion.TwoLetterISORegionName;
        }
    }
}
