// Stand-in for Ace.Core.Proxies.IMessagingConfigurationProxy of Ace.Core, which is not part of this module.
namespace Ace.Core.Proxies
{
    public interface IMessagingConfigurationProxy
    {
        string MessageOrigin { get; }
    }
}
