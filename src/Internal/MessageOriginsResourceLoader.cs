/*
 * Keeps everything in one dictionary keyed by the model key, where each value pairs the channel
 * with the model, so that a channel query has to scan every entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ace.Messaging.Internal
{
    /// <summary>
    /// Keeps the message origin models under their keys, each on the channel it was saved on
    /// </summary>
    internal class MessageOriginsResourceLoader
    {
        private readonly Dictionary<string, KeyValuePair<string, MessageOriginModel>> data;

        public MessageOriginsResourceLoader()
        {
            data = new Dictionary<string, KeyValuePair<string, MessageOriginModel>>();
        }

        internal void Save(string channel, string key, MessageOriginModel model)
        {
            // Assigning by index replaces any earlier entry, so saving a key again can move it to
            // another channel.
            data[key] = new KeyValuePair<string, MessageOriginModel>(channel, model);
        }

        internal void Save(string key, MessageOriginModel model)
        {
            // Only GetByChannel(null) matches this null channel.
            Save(null, key, model);
        }

        internal IReadOnlyList<MessageOriginModel> GetByChannel(string channel)
        {
            return data.Values.Where(entry => entry.Key == channel).Select(entry => entry.Value).ToList();
        }
    }
}
