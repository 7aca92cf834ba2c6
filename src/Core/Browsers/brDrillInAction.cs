using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// What opening a line of a report does: open another report (brParams), edit the voucher,
    /// account, item or reminder with the given id, or nothing. The new report starts with the
    /// parameters of the one it is opened from (date range, account, item, group ...) in its
    /// first mode; DrillIn sets what differs.
    /// </summary>
    public class brDrillInAction
    {
        public brDrillInActionType type;
        public Guid id;
        public brCreateParams brParams;

        public brDrillInAction(LoadedBrowser data)
        {
            this.type = brDrillInActionType.none;
            this.id = Guid.Empty;
            this.brParams = new brCreateParams();
            // Without a source report or its parameters, the action starts from empty parameters.
            if (data != null && data.prms != null)
            {
                this.brParams = data.prms.GetCopy();
                // The mode is cleared so the new report opens in its first mode rather than in the
                // source report's mode.
                this.brParams.ModeName = "";
            }
        }
    }
}
