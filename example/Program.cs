/*
 * Runs a small demo: it takes the message origin from the first command-line argument, or "system"
 * when there is none, and prints it back through a configuration proxy. Then it pushes two request
 * callbacks and pops by id, printing whether each pop found one.
 */
using Ace.Core.Proxies;
using Ace.Messaging.Configuration;
using Ace.Messaging.Proxies;
using System;

namespace Ace.Messaging.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var configuration = new MessagingOriginConfiguration { MessageOrigin = args.Length > 0 ? args[0] : "system" };
            IMessagingConfigurationProxy configurationProxy = new MessagingConfigurationProxy(configuration.MessageOrigin);
            Console.WriteLine("System message origin: " + configurationProxy.MessageOrigin);

            IRequestMessageReponseCallbacksProxy callbacks = new RequestMessageReponseCallbacksProxy();
            callbacks.PushCallback("request-1", new RequestMessageCallbacksModel { MessageId = "request-1" });
            callbacks.PushCallback("request-2", new RequestMessageCallbacksModel { MessageId = "request-2" });
            // request-1 is popped twice; the tests expect the second pop of an id to return null.
            foreach (var messageId in new[] { "request-1", "request-2", "request-1" })
            {
                var waiting = callbacks.PopCallback(messageId) != null;
                Console.WriteLine(messageId + ": " + (waiting ? "callback was waiting" : "no callback waiting"));
            }
        }
    }
}
