// Stand-in for the COM control (a TreeView, a chart, ...), which these machines lack: a
// connection point container with one connection point per event interface that it is made
// with. The event providers find their point on it, advise and unadvise their sink helpers,
// and Fire calls the sinks as the control would when something happens.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Stubs
{
    public sealed class StandInControl : UCOMIConnectionPointContainer
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION: the control has no connection point for the IID asked for.
        /// </summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, StandInConnectionPoint> points = new Dictionary<Guid, StandInConnectionPoint>();

        public StandInControl(params Type[] eventInterfaces)
        {
            foreach (Type eventInterface in eventInterfaces)
            {
                points[eventInterface.GUID] = new StandInConnectionPoint();
            }
        }

        /// <summary>
        /// How many times a connection point was handed out.
        /// </summary>
        public int Lookups { get; private set; }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            StandInConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
            {
                throw new COMException("The control has no connection point for " + riid + ".", CONNECT_E_NOCONNECTION);
            }
            Lookups++;
            ppCP = point;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Calls one method of X on every sink advised on X's point, in the order advised, and
        /// returns how many sinks it called.
        /// </summary>
        public int Fire<X>(Action<X> call)
        {
            return points[typeof(X).GUID].Fire(call);
        }

        /// <summary>
        /// How many sinks are advised on X's point now.
        /// </summary>
        public int Advised<X>()
        {
            return points[typeof(X).GUID].Count;
        }
    }

    public sealed class StandInConnectionPoint : UCOMIConnectionPoint
    {
        private readonly List<KeyValuePair<int, object>> sinks = new List<KeyValuePair<int, object>>();
        private int lastCookie;

        public int Count
        {
            get { return sinks.Count; }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(new KeyValuePair<int, object>(pdwCookie, pUnkSink));
        }

        public void Unadvise(int dwCookie)
        {
            int index = sinks.FindIndex(sink => sink.Key == dwCookie);
            if (index < 0)
            {
                throw new COMException("No sink is advised with cookie " + dwCookie + ".", StandInControl.CONNECT_E_NOCONNECTION);
            }
            sinks.RemoveAt(index);
        }

        public int Fire<X>(Action<X> call)
        {
            // A handler may add or remove handlers while it runs; the sinks advised when the
            // event began are the ones called.
            List<KeyValuePair<int, object>> advised = new List<KeyValuePair<int, object>>(sinks);
            foreach (KeyValuePair<int, object> sink in advised)
            {
                call((X)sink.Value);
            }
            return advised.Count;
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
