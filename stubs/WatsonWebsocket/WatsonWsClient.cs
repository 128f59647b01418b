// Stand-in for the WatsonWebsocket package, which the NuGet copy here does not serve. It has only
// the members that the program calls and does the real work over ClientWebSocket.
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WatsonWebsocket
{
    public class MessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only Data, whereas the library's event arguments also hold the sender's IpPort
        /// and the message type.
        /// </summary>
        public MessageReceivedEventArgs(ArraySegment<byte> data)
        {
            Data = data;
        }

        public ArraySegment<byte> Data { get; }
    }

    public class WatsonWsClient
    {
        private readonly Uri serverUri;
        private readonly ClientWebSocket socket = new ClientWebSocket();
        private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);

        public WatsonWsClient(string serverIp, int serverPort, bool ssl)
        {
            serverUri = new Uri((ssl ? "wss://" : "ws://") + serverIp + ":" + serverPort + "/");
        }

        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public bool Connected => socket.State == WebSocketState.Open;

        /// <summary>
        /// Connects and returns once connected or failed; a failure leaves Connected false.
        /// </summary>
        public void Start()
        {
            try
            {
                socket.ConnectAsync(serverUri, CancellationToken.None).Wait();
            }
            catch (AggregateException)
            {
                return;
            }
            Task.Run(ReceiveLoop);
        }

        /// <summary>
        /// Sends are queued one after another, since ClientWebSocket refuses overlapping sends.
        /// </summary>
        public async Task SendAsync(string data, WebSocketMessageType msgType, CancellationToken token)
        {
            // Returns a plain Task and lets a failed send throw, whereas WatsonWebsocket's
            // SendAsync gives a Task<bool> that is false on failure.
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            await sendLock.WaitAsync(token).ConfigureAwait(false);
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(bytes), msgType, true, token).ConfigureAwait(false);
            }
            finally
            {
                sendLock.Release();
            }
        }

        private async Task ReceiveLoop()
        {
            byte[] buffer = new byte[4096];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    byte[] message = new byte[0];
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                        int start = message.Length;
                        Array.Resize(ref message, start + result.Count);
                        Array.Copy(buffer, 0, message, start, result.Count);
                    }
                    while (!result.EndOfMessage);

                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).ConfigureAwait(false);
                        break;
                    }
                    MessageReceived?.Invoke(this, new MessageReceivedEventArgs(new ArraySegment<byte>(message)));
                }
            }
            catch (Exception)
            {
                socket.Abort();
            }
        }
    }
}
