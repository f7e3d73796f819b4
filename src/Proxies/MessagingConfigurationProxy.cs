/*
 * Exposes one message origin that is fixed at construction and returned as is by MessageOrigin. It
 * does not derive from Proxy, so NAME is never passed to a base constructor.
 */
using Ace.Core.Proxies;

namespace Ace.Messaging.Proxies
{
    public class MessagingConfigurationProxy : IMessagingConfigurationProxy
    {
        public const string NAME = "MessagingConfigurationProxy";

        private readonly string systemMessageOrigin;

        public string MessageOrigin => systemMessageOrigin;

        public MessagingConfigurationProxy(string systemMessageOrigin)
        {
            this.systemMessageOrigin = systemMessageOrigin;
        }
    }
}
