using System;

namespace GoogleMobileAds.Common
{
    // Interface for listening to ad events.
    interface IAdListener
    {
        // Called when an ad is received.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(String message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad is about to return to the application from an overlay.
        void FireAdClosing();

        // Called when an ad removes the overlay from covering the screen.
        void FireAdClosed();

        // Called when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();
    }
}
