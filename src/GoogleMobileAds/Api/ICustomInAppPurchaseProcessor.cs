using System.Diagnostics.CodeAnalysis;


namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface is a callback for a Custom In App Purchase.  It has one method 
    /// Every time a purchase succeeds, this callback will be called when all of the other processors
    /// (if any) have finished (either returning true or false).
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Method that is called when an in-app purchase occurs.
        /// </summary>
        /// <param name="purchase">The new purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
