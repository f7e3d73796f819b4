/*
 * Stores a request's callbacks under its message id and hands them back by that id.
 */
namespace Ace.Messaging.Proxies
{
    public interface IRequestMessageReponseCallbacksProxy
    {
        void PushCallback(string messageId, RequestMessageCallbacksModel callbacksModel);
        RequestMessageCallbacksModel PopCallback(string messageId);
    }
}
