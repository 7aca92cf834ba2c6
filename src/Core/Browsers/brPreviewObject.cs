using System;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// What the preview pane shows for the selected line.
    /// </summary>
    public class brPreviewObject
    {
        /// <summary>
        /// Starts as none, so nothing is shown until a type is set.
        /// </summary>
        public brPreviewObjectType type = brPreviewObjectType.none;
        public Guid id;
        public VoucherPreviewType vou_pt = VoucherPreviewType.none;
    }
}
