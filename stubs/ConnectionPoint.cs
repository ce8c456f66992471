// Stand-in for the CynoRex engine, not the engine: the connection point through which its capture
// and its display control raise their events to the sinks that callers advise.
namespace CynoRex.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConnectionPoint : IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly IConnectionPointContainer container;

        private readonly Guid eventsGuid;

        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();

        private int lastCookie;

        internal ConnectionPoint(IConnectionPointContainer container, Guid eventsGuid)
        {
            this.container = container;
            this.eventsGuid = eventsGuid;
        }

        // The sinks advised now, in the order of their advice.
        internal object[] Sinks
        {
            get
            {
                lock (this.sinks)
                {
                    return this.sinks.OrderBy(sink => sink.Key).Select(sink => sink.Value).ToArray();
                }
            }
        }

        // What the container's FindConnectionPoint gives for riid.
        internal IConnectionPoint For(Guid riid)
        {
            if (riid != this.eventsGuid)
            {
                throw new COMException("No connection point for that interface.", CONNECT_E_NOCONNECTION);
            }
            return this;
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = this.eventsGuid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this.container;
        }

        /// <summary>
        /// Any object is kept as a sink, just as it is given. A COM connection point ordinarily
        /// queries the sink for its events interface and refuses one that lacks it with
        /// CONNECT_E_CANNOTCONNECT. Here such a sink fails only when an event is raised and it is
        /// cast to that interface.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (this.sinks)
            {
                pdwCookie = ++this.lastCookie;
                this.sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (this.sinks)
            {
                if (!this.sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink has that cookie.", CONNECT_E_NOCONNECTION);
                }
            }
        }

        public void EnumConnections(out IEnumConnections ppenum)
        {
            throw new NotImplementedException();
        }
    }
}
