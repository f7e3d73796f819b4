/*
 * Registers message origins per channel, each with its sender id and the delegate that sends on
 * its behalf. Entries are keyed by the lowercased origin, so lookups ignore case. Registering and
 * unregistering update the in-memory table and also pass the change to a
 * MessageOriginsResourceLoader. GetOriginModels reads its per-channel lists from that loader
 * rather than from the table.
 */
using Ace.Core.Proxies;
using Ace.Messaging.Internal;
using System.Collections.Generic;

namespace Ace.Messaging.Proxies
{
    public class MessageOriginsProxy : Proxy
    {
        public const string NAME = "MessageOriginsProxy";

        private readonly Dictionary<string, MessageOriginModel> data;
        private readonly MessageOriginsResourceLoader loader;

        internal MessageOriginsProxy() : base(NAME)
        {
            data = new Dictionary<string, MessageOriginModel>();
            loader = new MessageOriginsResourceLoader();
        }

        internal void RegisterOrigin(string channel, string origin, string senderId, SendMessageDelegate sendMessageDelegate)
        {
            var key = GetKey(origin);
            // The first registration for an origin wins. Later ones for the same key, blank
            // origins and registrations without a delegate are ignored without error.
            if (string.IsNullOrWhiteSpace(key) || data.ContainsKey(key) || sendMessageDelegate == null)
            {
                return;
            }
            MessageOriginModel model = CreateMessageOriginModel(channel, origin, senderId, sendMessageDelegate);
            data[key] = model;
            // The model is saved under the lowercased key, while the model itself keeps the origin
            // as given.
            loader.Save(channel, key, model);
        }

        internal void UnregisterOrigin(string origin)
        {
            var key = GetKey(origin);
            if (string.IsNullOrWhiteSpace(key) || !data.ContainsKey(key))
            {
                return;
            }
            var model = data[key];
            data.Remove(key);
            // This Save overload receives no channel, unlike the one used in RegisterOrigin.
            loader.Save(key, model);
        }

        internal string GetChannel(string origin)
        {
            var key = GetKey(origin);
            // A blank or unregistered origin yields null here and in the two lookups below.
            return !NotExists(key) ? data[key].Channel : null;
        }

        internal MessageOriginModel GetOriginModel(string origin)
        {
            var key = GetKey(origin);
            return !NotExists(key) ? data[key] : null;
        }

        internal SendMessageDelegate GetSendMessageDelegate(string origin)
        {
            var key = GetKey(origin);
            return !NotExists(key) ? data[key].SendMessageDelegate : null;
        }

        internal IReadOnlyList<MessageOriginModel> GetOriginModels(string channel)
        {
            return loader.GetByChannel(channel);
        }

        private static MessageOriginModel CreateMessageOriginModel(string channel, string origin,
            string senderId, SendMessageDelegate sendMessageDelegate)
        {
            return new MessageOriginModel { Channel = channel, Origin = origin, SenderId = senderId, SendMessageDelegate = sendMessageDelegate };
        }

        private bool NotExists(string key)
        {
            return string.IsNullOrWhiteSpace(key) || !data.ContainsKey(key);
        }
        private string GetKey(string origin)
        {
            return !string.IsNullOrWhiteSpace(origin) ? origin.ToLower() : null;
        }
    }
}
