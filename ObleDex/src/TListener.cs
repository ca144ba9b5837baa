/*
 * Adapts the IActionDetailsListener callback into a .NET event: each Operation call packs its
 * mode, text and repeat number into DoneOperatonArgs and raises DoneOperation.
 */
using System;

namespace ObleDex
{
    class TListener : PowerCommon.IActionDetailsListener
    {
        public delegate void DoneOperaton(object sender, DoneOperatonArgs args);
        public event DoneOperaton DoneOperation;

        public TListener()
        {

        }

        public void Operation(PowerCommon.TDetailedOperationMode AMode, string AStr, int ARepeatNum)
        {
            // With no subscribers the call is dropped; otherwise each handler gets this listener
            // as sender.
            if (DoneOperation != null)
                DoneOperation(this, new DoneOperatonArgs(AMode, AStr, ARepeatNum));

        }

    }
    class DoneOperatonArgs : EventArgs
    {
        public PowerCommon.TDetailedOperationMode Mode
        {
            get; private set;
        }

        public string Info
        {
            get; private set;
        }

        public int RepeatNum
        {
            get; private set;
        }

        public DoneOperatonArgs(PowerCommon.TDetailedOperationMode AMode, string AStr, int ARepeatNum)
        {
            Mode = AMode;
            Info = AStr;
            RepeatNum = ARepeatNum;
        }
    }
}
