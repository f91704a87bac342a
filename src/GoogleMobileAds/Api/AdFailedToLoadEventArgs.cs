namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Event args passed in the ad failed to load event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the error message for why the request has failed.
        /// </summary>
        public string Message { get; set;}
    }
}
