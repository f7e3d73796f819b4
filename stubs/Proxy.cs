// Stand-in for Ace.Core.Proxies.Proxy, the base class of the proxies in Ace.Core, which is not part of this module.
namespace Ace.Core.Proxies
{
    public abstract class Proxy
    {
        public string Name { get; }

        protected Proxy(string name)
        {
            Name = name;
        }
    }
}
