namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// The licence state GartevexLicence.UpdateState works out; none is the state before any is
    /// worked out.
    /// </summary>
    public enum LicenseState
    {
        none,
        success,
        lite,
        prof_nevervalidated,
        prof_no_warning,
        prof_validation_warning,
        prof_validation_overdue,
        prof_expairy_warning,
        prof_expaired,
    }
}
