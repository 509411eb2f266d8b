namespace GoogleMobileAds.Api
{
    /// <summary> Position of banner ad. </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner anchors along the top or bottom edge or in a corner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
