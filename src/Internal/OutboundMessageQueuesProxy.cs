/*
 * Buffers outgoing messages per origin and matches origins case-insensitively by lowercasing them.
 * EnqueueMessage appends to that origin's list in arrival order. DequeueMessages hands over the
 * whole list and forgets it.
 */
using Ace.Core.Proxies;
using System.Collections.Generic;

namespace Ace.Messaging.Internal
{
    internal class OutboundMessageQueuesProxy : Proxy
    {
        public const string NAME = "OutboundMessageQueuesProxy";

        private readonly Dictionary<string, List<Message>> data;

        public OutboundMessageQueuesProxy() : base(NAME)
        {
            data = new Dictionary<string, List<Message>>();
        }

        internal void EnqueueMessage(string origin, Message message)
        {
            var key = GetKey(origin);
            if (key == null || message == null) { return; }

            if (!data.ContainsKey(key))
            {
                data[key] = new List<Message>();
            }
            data[key].Add(message);
        }

        internal List<Message> DequeueMessages(string origin)
        {
            var key = GetKey(origin);
            // A blank or unknown origin gets a fresh empty list, never null.
            if (key == null || !data.ContainsKey(key)) { return new List<Message>(); }

            var queue = data[key];
            // Removing the key gives the caller the list, and later enqueues for the origin start
            // a new one.
            data.Remove(key);
            return queue;
        }

        private string GetKey(string origin)
        {
            return !string.IsNullOrWhiteSpace(origin) ? origin.ToLower() : null;
        }
    }
}
