/*
 * Callback given an ExportFile and a Guid id; returns nothing.
 */
using System;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    public delegate void ExportCustom(ExportFile exp, Guid id);
}
