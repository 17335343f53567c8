/*
 * Groups messages into a two-dimensional grid sized by Rows and Columns, plus a separate primer
 * message.
 */
namespace WPA30Messaging
{
    public interface IBundledMessage : IBaseMessage
    {
        Message[,] MessageArray { get; set; }
        Message PrimerMessage { get; set; }
        int Rows { get; }
        int Columns { get; }
    }
}
