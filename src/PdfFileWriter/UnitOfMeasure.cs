namespace PdfFileWriter
{
	/// <summary>
	/// Point is 0, so an unset unit means Point.
	/// </summary>
	public enum UnitOfMeasure
	{
        /// <summary>Point - 1/72 inch</summary>
		Point,
        /// <summary>Inch - 2.54 centimeters</summary>
		Inch,
        /// <summary>Centimeter</summary>
		cm,
        /// <summary>Millimeter</summary>
		mm
	}
}
