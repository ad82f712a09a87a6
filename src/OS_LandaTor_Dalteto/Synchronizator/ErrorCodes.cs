using System;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// Raises the synchronisation errors; the code travels in the exception's HResult.
    /// </summary>
    public static class ErrorCodes
    {
        public static void RaiseException(Int32 _ErrorCode)
        {
            RaiseException(_ErrorCode, "");
        }

        public static void RaiseException(Int32 _ErrorCode, String _Message)
        {
            throw new Exception("Chyba " + _ErrorCode.ToString() + ": " + _Message) { HResult = _ErrorCode };
        }
    }
}
