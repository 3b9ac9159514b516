using System;

namespace GoogleMobileAds.Api
{
    // Provides information about an ad that failed to load.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // Gets the error message.
	    public string Message { get; set;}
    }
}
