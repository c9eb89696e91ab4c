// Stand-in for the host library's connection side (Sulakore.Communication): the connection that
// the host hands a module, the intercepted packet and the header triggers. Called members only.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Sulakore.Protocol;

namespace Sulakore.Communication
{
    /// <summary>
    /// The game connection as the host shows it to a module; the host program implements it.
    /// </summary>
    public interface IHConnection
    {
        string Host { get; }
        int Port { get; }
        IPAddress Address { get; }
        int TotalIncoming { get; }
        int TotalOutgoing { get; }
        Task<int> SendToServerAsync(byte[] data);
        Task<int> SendToClientAsync(byte[] data);
    }

    public class DataInterceptedEventArgs : EventArgs
    {
        public HMessage Packet { get; set; }
        public bool IsBlocked { get; set; }

        public DataInterceptedEventArgs(HMessage packet)
        {
            Packet = packet;
        }
    }

    /// <summary>
    /// One handler a header and direction; attaching again to a header replaces its handler.
    /// </summary>
    public class HTriggers
    {
        private readonly Dictionary<ushort, Action<DataInterceptedEventArgs>> _inAttaches = new Dictionary<ushort, Action<DataInterceptedEventArgs>>();
        private readonly Dictionary<ushort, Action<DataInterceptedEventArgs>> _outAttaches = new Dictionary<ushort, Action<DataInterceptedEventArgs>>();

        public void InAttach(ushort header, Action<DataInterceptedEventArgs> callback)
        {
            _inAttaches[header] = callback;
        }

        public void OutAttach(ushort header, Action<DataInterceptedEventArgs> callback)
        {
            _outAttaches[header] = callback;
        }

        public void HandleIncoming(DataInterceptedEventArgs e)
        {
            if (_inAttaches.TryGetValue(e.Packet.Header, out Action<DataInterceptedEventArgs> callback))
                callback(e);
        }

        public void HandleOutgoing(DataInterceptedEventArgs e)
        {
            if (_outAttaches.TryGetValue(e.Packet.Header, out Action<DataInterceptedEventArgs> callback))
                callback(e);
        }
    }
}
