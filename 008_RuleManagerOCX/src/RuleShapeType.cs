namespace RuleManagerOCX
{
    /// <summary>
    /// What a drawn shape means in the rule: a zone (whole, A or B; rectangle or polygon), an
    /// object-size box, the warning zone, or a trip wire with its crossing direction.
    /// </summary>
    internal enum RuleShapeType
    {
        NoType,
        ROIRectangle,
        ROIPolygon,
        ROIARectangle,
        ROIAPolygon,
        ROIBRectangle,
        ROIBPolygon,
        MaxSizes,
        MinSizes,
        ForecastROIPolygon,
        TripLine,
        TripLineClockwise,
        TripLineInversehour
    }
}
