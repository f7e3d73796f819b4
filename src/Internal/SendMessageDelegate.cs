/*
 * The callback type an origin model holds for sending one Message.
 */
namespace Ace.Messaging.Internal
{
    internal delegate void SendMessageDelegate(Message message);
}
