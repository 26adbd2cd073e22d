using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the reasons why an ad might fail to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// The failure reason text carried by a load-failure event.
        /// </summary>
        public string Message
        {
            get;
            set;
        }
    }
}
