// Stand-in for the native control, which is not on this machine: a connection point container
// with one point per outgoing event interface it is built with. Raising an event calls the
// method on every sink advised on that interface's point.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class ConnectableControl : IConnectionPointContainer
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        readonly Dictionary<Guid, Point> points = new Dictionary<Guid, Point>();

        public ConnectableControl(params Type[] sourceInterfaces)
        {
            foreach (Type source in sourceInterfaces)
            {
                points.Add(source.GUID, new Point(source));
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out Point point))
            {
                throw new COMException("The control has no connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void Raise<T>(Action<T> call) => Raise(typeof(T), sink => call((T)sink));

        public void Raise(Type source, Action<object> call)
        {
            foreach (object sink in points[source.GUID].Sinks.Values.ToArray())
            {
                call(sink);
            }
        }

        /// <summary>How many sinks are advised on the point of this source interface.</summary>
        public int Advised(Type source) => points[source.GUID].Sinks.Count;

        sealed class Point : IConnectionPoint
        {
            readonly Type source;
            internal readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            int lastCookie;

            internal Point(Type source)
            {
                this.source = source;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!source.IsInstanceOfType(pUnkSink))
                {
                    throw new COMException("The sink does not implement " + source.Name, CONNECT_E_CANNOTCONNECT);
                }
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!Sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink is advised under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            /// <summary>
            /// GetConnectionInterface, GetConnectionPointContainer and EnumConnections throw
            /// NotImplementedException here. A COM connection point instead returns its interface
            /// IID, its container and an enumerator of its connections.
            /// </summary>
            public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
        }
    }
}
