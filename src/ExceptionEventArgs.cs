/*
 * Event types that BackgroundOperation raises; ExceptionEventArgs carries the exception thrown by
 * the background work to ExceptionOccured handlers.
 */
using System;

namespace RarToAnyConverter
{
    public delegate void ExceptionOccuredHandler(object sender, ExceptionEventArgs e);

    public delegate void FinishEventHandler(object sender, EventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        public Exception ExceptionData;

        public ExceptionEventArgs(Exception exceptionData)
        {
            ExceptionData = exceptionData;
        }
    }
}
