/*
 * An empty public class with no members, so its instances carry no data.
 */
namespace Ace.Messaging.Proxies
{
    public class SendRequestMessageModel
    {
    }
}
