// Stand-in for the Fleck WebSocket server library (not served here): only the members that
// webSocketListener calls, handing the RFC 6455 work on to websocket-sharp (WebSocketSharp-netstandard).
using System;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Fleck
{
    public interface IWebSocketConnectionInfo
    {
        string Host { get; }
    }

    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }
        Action OnClose { get; set; }
        Action<string> OnMessage { get; set; }
        IWebSocketConnectionInfo ConnectionInfo { get; }
        void Send(string message);
        void Send(byte[] message);
    }

    public class WebSocketServer
    {
        private readonly WebSocketSharp.Server.WebSocketServer server;

        public WebSocketServer(string location)
        {
            server = new WebSocketSharp.Server.WebSocketServer(location);
        }

        // config is called for each new connection, before its OnOpen
        public void Start(Action<IWebSocketConnection> config)
        {
            // Only clients that connect to the root path are served in this stub, while Fleck
            // accepts a connection on any path.
            server.AddWebSocketService<Behavior>("/", behavior => behavior.Configure(config));
            server.Start();
        }

        private class Connection : IWebSocketConnection, IWebSocketConnectionInfo
        {
            internal Behavior Session;

            public Action OnOpen { get; set; } = () => { };
            public Action OnClose { get; set; } = () => { };
            public Action<string> OnMessage { get; set; } = message => { };
            public IWebSocketConnectionInfo ConnectionInfo => this;
            public string Host => Session.Context.Host;

            public void Send(string message) => Session.SendText(message);
            public void Send(byte[] message) => Session.SendBytes(message);
        }

        private class Behavior : WebSocketBehavior
        {
            private readonly Connection connection = new Connection();

            internal void Configure(Action<IWebSocketConnection> config)
            {
                connection.Session = this;
                config(connection);
            }

            internal void SendText(string message) => Send(message);
            internal void SendBytes(byte[] message) => Send(message);

            protected override void OnOpen() => connection.OnOpen();
            protected override void OnClose(CloseEventArgs e) => connection.OnClose();

            protected override void OnMessage(MessageEventArgs e)
            {
                // Binary frames are dropped in this stub, while Fleck hands them to the
                // connection's OnBinary handler.
                if (e.IsText) connection.OnMessage(e.Data);
            }
        }
    }
}
