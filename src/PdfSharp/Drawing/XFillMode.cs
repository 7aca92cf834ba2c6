namespace PdfSharp.Drawing
{
    /// <summary>
    /// Specifies how the interior of a closed path is determined.
    /// </summary>
    public enum XFillMode
    {
        /// <summary>
        /// Selects the even-odd rule. This rule is based on the intersection
        /// of the path with imaginary horizontal line railed through a region.
        /// A point is inside the path if a ray drawn from that point in any direction
        /// in the plane of the path and continued to infinity in that direction crosses
        /// the path outline an odd number of times.
        /// </summary>
        Alternate = 0,

        /// <summary>
        /// Selects the nonzero winding rule. This rule is also based on the
        /// intersection of an imaginary ray with the specified path.
        /// It differs from the Alternate rule in that the direction of the path
        /// is taken into account. The Winding mode fills any region that has a
        /// nonzero winding value. This value is defined as the number of times
        /// a pen used to draw the path would be wound around the area in a
        /// counterclockwise direction, minus the number of times it would be wound
        /// in a clockwise direction.
        /// </summary>
        Winding = 1,
    }
}
