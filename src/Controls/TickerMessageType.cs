/*
 * Ticker message levels whose declaration order sets priority, with Info lowest and Error highest.
 */
namespace Pelrelix.Shared.Controls
{
    public enum TickerMessageType
    {
        Info,
        Warning,
        Error
    }
}
