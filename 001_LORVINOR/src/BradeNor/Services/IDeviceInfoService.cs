namespace BradeNor.Services;

/// <summary>
/// Reports the system uptime as a whole number of seconds.
/// </summary>
public interface IDeviceInfoService
{
	long GetSystemUptimeSeconds();
}
