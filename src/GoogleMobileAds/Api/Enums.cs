namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values are explicit, so reordering members does not change their numbers.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad positioned at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Ad positioned at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Ad positioned at the top left corner of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Ad positioned at the top right corner of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Ad positioned at the bottom left corner of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Ad positioned at the bottom right corner of the screen.
        /// </summary>
        BottomRight = 5
    }

    /// <summary>
    /// Unknown is 0, so a default-initialized Gender means unknown.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gender is female.
        /// </summary>
        Female = 2
    }

    /// <summary>
    /// Reported back through ICustomInAppPurchase.RecordResolution; Failure is 0, so a default
    /// value means failure.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase is failed to be resolved.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// The purchase is succeeded to be resolved.
        /// </summary>
        Success = 1,

        /// <summary>
        /// The purchase is cancelled.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// The purchase is invalid - an invalid product id, for instance.
        /// </summary>
        InvalidProduct = 3,
    }

    /// <summary>
    /// NativeCustomTemplateAd types that can be requested
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A NativeCustomTemplateAd type
        /// </summary>
        CustomTemplate = 0x0,
    }
}
