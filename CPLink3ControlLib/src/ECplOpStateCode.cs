/*
 * Enumerates the operating states a CPLink3 component reports, with zero as the invalid default
 * value.
 */
namespace CPLink3ControlLib
{
    public enum ECplOpStateCode
    {
        CplStateCodeInvalid = 0,
        CplStateCodeWaitingForConnection = 1,
        CplStateCodeInitializing = 2,
        CplStateCodeOperating = 3,
        CplStateCodeDeinitializing = 4,
        CplStateCodeDisconnecting = 5,
        CplStateCodeError = 6,
    }
}
