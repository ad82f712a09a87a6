/*
 * Order states with explicit values not in declaration order: Expeding is 2, Error_NoRows 999.
 */
namespace EvraDor.E
{
    public enum SalesOrderStatus
    {
        Saved = 0,
        Send = 1,
        AwaitingSendResponse = 5,
        AwaitingErrorResolving = 6,
        AwaitingDone = 7,
        Error_NoRows = 999,
        Expeding = 2,
        OnTheWay = 3,
        Done = 4,
        InProgress = 8
    }
}
