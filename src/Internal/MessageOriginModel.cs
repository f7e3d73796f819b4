/*
 * Groups one origin's channel, name, sender id and message-sending delegate.
 */
namespace Ace.Messaging.Internal
{
    internal class MessageOriginModel
    {
        public string Channel { get; set; }
        public string Origin { get; set; }
        public string SenderId { get; set; }
        public SendMessageDelegate SendMessageDelegate { get; set; }
    }
}
