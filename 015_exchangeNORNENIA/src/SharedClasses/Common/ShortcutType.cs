/*
 * Two shortcut kinds: NORMAL has value 0 and DELAYED has value 1, in declaration order.
 */
namespace SharedClasses.Common
{
    public enum ShortcutType
    {
        NORMAL,
        DELAYED
    }
}
