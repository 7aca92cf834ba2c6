namespace Gartevex.Core.GST
{
    /// <summary>
    /// GST errors and warnings found on a voucher or one of its lines, each kept as a set of bits
    /// (the codes passed to SetError and SetWarning are single bits).
    /// </summary>
    public class VouGSTError
    {
        public int errors;
        public int warnings;

        public void SetError(int error)
        {
            // Codes are ORed in, so several errors and warnings build up and none is cleared here.
            errors |= error;
        }

        public void SetWarning(int warning)
        {
            warnings |= warning;
        }
    }
}
