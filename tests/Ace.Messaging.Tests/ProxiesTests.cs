/*
 * Tests for four proxies: callbacks and stored messages that are handed out once, an origin
 * registry, and per-origin outbound queues. Origin names are expected to match regardless of case,
 * and each test builds a fresh proxy.
 */
using Ace.Messaging.Internal;
using Ace.Messaging.Proxies;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Ace.Messaging.Tests
{
    public class ProxiesTests
    {
        [Fact]
        public void CallbacksProxyKeepsTheFirstPushOfAnIdAndPopsItOnce()
        {
            IRequestMessageReponseCallbacksProxy proxy = new RequestMessageReponseCallbacksProxy();
            var first = new RequestMessageCallbacksModel { MessageId = "m1" };
            proxy.PushCallback("m1", first);
            // A second push under the same id must not replace the first; Assert.Same checks that
            // it is the same instance.
            proxy.PushCallback("m1", new RequestMessageCallbacksModel { MessageId = "m1" });

            Assert.Same(first, proxy.PopCallback("m1"));
            Assert.Null(proxy.PopCallback("m1"));
        }

        [Fact]
        public void OriginsProxyRegistersLooksUpAndUnregistersOrigins()
        {
            var proxy = new MessageOriginsProxy();
            var sent = new List<Message>();
            SendMessageDelegate send = sent.Add;
            proxy.RegisterOrigin("chat", "Alice", "s1", send);
            // This differs from "Alice" only in case, and the lookups below still return s1, so
            // the first registration must win.
            proxy.RegisterOrigin("chat", "ALICE", "s2", message => { });
            proxy.RegisterOrigin("chat", "Bob", "s3", send);
            // A blank origin and a null delegate must not be kept: Carol is never found, and the
            // channel lists only Alice and Bob.
            proxy.RegisterOrigin("chat", " ", "s4", send);
            proxy.RegisterOrigin("chat", "Carol", "s5", null);

            Assert.Equal("chat", proxy.GetChannel("aLiCe"));
            Assert.Equal("s1", proxy.GetOriginModel("alice").SenderId);
            // The delegate looked up under another casing must reach sent.Add exactly once.
            proxy.GetSendMessageDelegate("ALICE")(new Message { Id = "m1" });
            Assert.Equal("m1", Assert.Single(sent).Id);
            Assert.Null(proxy.GetOriginModel("Carol"));
            Assert.Equal(new[] { "Alice", "Bob" }, proxy.GetOriginModels("chat").Select(model => model.Origin));

            // Unregistering in lower case must remove Bob from both the channel lookup and the
            // model list.
            proxy.UnregisterOrigin("bob");
            Assert.Null(proxy.GetChannel("Bob"));
            Assert.Equal("Alice", Assert.Single(proxy.GetOriginModels("chat")).Origin);
        }

        [Fact]
        public void MessagesProxyGivesAStoredMessageOnce()
        {
            var proxy = new MessagesProxy();
            var message = new Message { Id = "m1" };
            proxy.StoreMessage(message);

            Assert.Same(message, proxy.TakeMessage("m1"));
            Assert.Null(proxy.TakeMessage("m1"));
        }

        [Fact]
        public void OutboundQueuesProxyDequeuesAnOriginsMessagesInOrderOnce()
        {
            var proxy = new OutboundMessageQueuesProxy();
            var first = new Message { Id = "m1" };
            var second = new Message { Id = "m2" };
            proxy.EnqueueMessage("Alice", first);
            // Both casings share one queue, which drains in enqueue order and only once; an
            // unknown origin gives an empty result, not null.
            proxy.EnqueueMessage("ALICE", second);

            Assert.Equal(new[] { first, second }, proxy.DequeueMessages("alice"));
            Assert.Empty(proxy.DequeueMessages("Alice"));
            Assert.Empty(proxy.DequeueMessages("Bob"));
        }
    }
}
