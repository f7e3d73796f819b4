/*
 * Keeps messages by id so each can be retrieved once. StoreMessage files a message under its Id,
 * replacing any earlier entry with that id. TakeMessage hands it back and removes it, so a second
 * take returns null.
 */
using Ace.Core.Proxies;
using System.Collections.Generic;

namespace Ace.Messaging.Internal
{
    internal class MessagesProxy : Proxy
    {
        public const string NAME = "MessagesProxy";

        private readonly Dictionary<string, Message> data;

        public MessagesProxy() : base(NAME)
        {
            data = new Dictionary<string, Message>();
        }

        internal void StoreMessage(Message message)
        {
            // Messages without an Id are dropped silently, since the id is the key.
            if (message == null || message.Id == null) { return; }
            StoreMessage(message.Id, message);
        }

        internal Message TakeMessage(string messageId)
        {
            if (!data.ContainsKey(messageId)) { return null; }

            Message message = data[messageId];
            data.Remove(messageId);
            return message;
        }

        private void StoreMessage(string messageId, Message message)
        {
            data[messageId] = message;
        }
    }
}
