/*
 * CancelEventArgs subtype with no extra data: the parameterless constructor starts with Cancel
 * false, and the other takes the initial flag.
 */
using System.ComponentModel;

namespace ZENROVIA.Audit.DataCompare.WizardControl
{
    public class LeavePageCommonEventArgs : CancelEventArgs
    {
        #region Constructors

        public LeavePageCommonEventArgs()
            : base()
        {
            Cancel = false;
        }

        public LeavePageCommonEventArgs(bool cancel)
            : base(cancel)
        {
        }

        #endregion
    }
}
