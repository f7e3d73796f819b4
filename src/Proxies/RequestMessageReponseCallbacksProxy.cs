/*
 * Tracks pending requests by message id so that a response can be matched to its request.
 * PushCallback records a callbacks model once per id, and PopCallback returns that model and
 * removes it.
 */
using Ace.Core.Proxies;
using System.Collections.Generic;

namespace Ace.Messaging.Proxies
{
    /// <summary>
    /// To wait on different questions/requests and to track down the answers/responses to, this proxy has been created
    /// </summary>
    public class RequestMessageReponseCallbacksProxy : Proxy, IRequestMessageReponseCallbacksProxy
    {
        public const string NAME = "RequestMessageReponseCallbacksProxy";

        private readonly Dictionary<string, RequestMessageCallbacksModel> data;

        public RequestMessageReponseCallbacksProxy() : base(NAME)
        {
            data = new Dictionary<string, RequestMessageCallbacksModel>();
        }

        public void PushCallback(string messageId, RequestMessageCallbacksModel callbacksModel)
        {
            // A second push for an id that is still pending is ignored, which keeps the first
            // model.
            if (data.ContainsKey(messageId)) { return; }
            data[messageId] = callbacksModel;
        }

        public RequestMessageCallbacksModel PopCallback(string messageId)
        {
            // Popping an unknown or already popped id returns null.
            if (!data.ContainsKey(messageId)) { return null; }

            var callbacksModel = data[messageId];
            data.Remove(messageId);
            return callbacksModel;
        }
    }
}
