/*
 * Pairs a message id with the request model sent under it.
 */
namespace Ace.Messaging.Proxies
{
    public class RequestMessageCallbacksModel
    {
        public string MessageId { get; set; }
        public SendRequestMessageModel RequestMessageModel { get; set; }
    }
}
