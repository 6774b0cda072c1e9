namespace BradeNor
{
    public partial interface IGeolocation
    {
        /// <summary>
        /// The position the device last knows, without asking the member; null when it knows none
        /// or the app may not read it.
        /// </summary>
        public Microsoft.Maui.Devices.Sensors.Location LastLocation
        {
            get
            {
                try
                {
                    return Microsoft.Maui.Devices.Sensors.Geolocation.Default.GetLastKnownLocationAsync().GetAwaiter().GetResult();
                }
                catch (PermissionException)
                {
                    return null;
                }
            }
        }
    }
}
