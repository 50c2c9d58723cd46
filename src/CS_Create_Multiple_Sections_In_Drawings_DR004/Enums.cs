namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    /// <summary>
    /// Where a created section view takes its scale from.
    /// </summary>
    public enum TakeScaleFrom
    {
        MAIN_VIEW,
        ATTRIBUTE_FILE,
        USER_VALUE,
        DESIRED_IN_ADAVANCED_OPTIONS
    }

    /// <summary>
    /// The side of the main view that the section views are lined up on.
    /// </summary>
    public enum ViewPlacingDirrection
    {
        RIGHT,
        LEFT
    }

    /// <summary>
    /// The way a section looks along the main part.
    /// </summary>
    public enum SectionViewScanDirrection
    {
        POSITIVE,
        NEGATIVE
    }
}
