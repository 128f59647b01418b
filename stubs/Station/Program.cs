// Station stand-in: plays the two devices that the program talks to, for a start by hand and for
// the tests. It is a plain stand-in, not a model of either device:
// - the antenna tuner, on TCP 127.0.0.1:50001 (the program's IP mode);
// - the radio's TCI server, a websocket on ws://127.0.0.1:PORT/ (option --tci-port, default 40001).
// Every message in either direction is logged on standard output, one line each. Standard input
// takes the radio operator's hands: "vfo <Hz>" turns the dial, "tune" presses the TUNE key.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;

int tciPort = args.Length == 2 && args[0] == "--tci-port" ? int.Parse(args[1]) : 40001;
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
object gate = new object();

// The radio.
long vfo = 7050000;
bool carrier = false;
int drive = 10;
List<WebSocket> radios = new List<WebSocket>();

// The tuner: f in kHz, L in µH, C in pF; memories of (L, C) per antenna and band.
(int Low, int High)[] bands = { (1800, 2000), (3500, 4000), (5020, 5455), (7000, 7300), (10100, 10150), (14000, 14350),
    (18068, 18168), (21000, 21450), (24890, 24990), (28000, 29700), (50000, 54000) };
double f = 0, L = 1.00;
int C = 1000, ant = 1, capSide = 0;
bool operate = true;
Dictionary<(int, int), (double, int)> memories = new Dictionary<(int, int), (double, int)>();
NetworkStream tuner = null;
BlockingCollection<string> toTuner = new BlockingCollection<string>();

void Log(string line)
{
    lock (gate) Console.WriteLine(line);
}

int Band() => Array.FindIndex(bands, b => f >= b.Low && f <= b.High);

double Swr()
{
    int band = Band();
    if (band < 0) return 9.99;
    double middle = (bands[band].Low + bands[band].High) / 2.0;
    double swr = operate
        ? 1 + 100 * (Math.Abs(C - 1e7 / f) / (1e7 / f) + Math.Abs(L - 1e4 / f) / (1e4 / f))
        : 1 + 40 * Math.Abs(f - middle) / middle;
    return Math.Min(swr, 9.99);
}

string SwrMessage() => "#S:" + Swr().ToString("0.00");
string EffMessage()
{
    double swr = Swr();
    return "#E:" + (100 * (1 - Math.Pow((swr - 1) / (swr + 1), 2))).ToString("0.0");
}
string FreqMessage() => "#F:" + ((int)f).ToString("D5");
string CMessage() => "#C:" + C + " pF";
string LMessage() => "#L:" + L.ToString("0.00") + "uH";
void Tell(params string[] messages) { foreach (string m in messages) toTuner.Add(m); }

void TunerCommand(string command)
{
    lock (gate)
    {
        if (command.StartsWith("FA") && long.TryParse(command.Substring(2), out long tens))
        {
            f = tens / 100.0;
            Tell(FreqMessage());
            if (memories.TryGetValue((ant, Band()), out var memory))
            {
                (L, C) = memory;
                Tell(CMessage(), LMessage());
            }
        }
        else if (command == "TU1")
        {
            Tell("#T:2");
            if (Band() >= 0)
            {
                L = Math.Round(1e4 / f, 2);
                C = (int)Math.Round(1e7 / f);
                Tell(CMessage(), LMessage(), "#T:1");
                if (carrier) Tell(SwrMessage());
            }
            else Tell("#X:P", "#T:0");
        }
        else if (command == "CP+" || command == "CP-") { C += command[2] == '+' ? 10 : -10; Tell(CMessage()); }
        else if (command == "LP+" || command == "LP-") { L = Math.Round(L + (command[2] == '+' ? 0.01 : -0.01), 2); Tell(LMessage()); }
        else if (command == "DR1") { capSide = 1 - capSide; Tell("#D:" + capSide); }
        else if (command == "BP1") { operate = !operate; Tell("#B:" + (operate ? 1 : 0)); }
        else if (command == "WR1") { memories[(ant, Band())] = (L, C); Tell("#W:1"); }
        else if (command == "AN+" || command == "AN1" || command == "AN2")
        {
            ant = command == "AN+" ? 3 - ant : command[2] - '0';
            Tell("#N:" + ant);
        }
    }
}

// The tuner's link: each message in a write of its own, paced as the program needs.
new Thread(() =>
{
    foreach (string message in toTuner.GetConsumingEnumerable())
    {
        try
        {
            byte[] bytes = Encoding.ASCII.GetBytes(message);
            tuner?.Write(bytes, 0, bytes.Length);
            Log("tuner -> " + message);
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        Thread.Sleep(message == "#AT_ONLINE" ? 1000 : 150);
    }
}) { IsBackground = true }.Start();

// While the carrier is on: power, SWR and efficiency every 500 ms.
new Thread(() =>
{
    while (true)
    {
        Thread.Sleep(500);
        lock (gate)
        {
            if (carrier && toTuner.Count == 0) Tell("#P:" + drive.ToString().PadLeft(4), SwrMessage(), EffMessage());
        }
    }
}) { IsBackground = true }.Start();

TcpListener tunerListener = new TcpListener(IPAddress.Loopback, 50001);
tunerListener.Start();
_ = Task.Run(async () =>
{
    while (true)
    {
        TcpClient client = await tunerListener.AcceptTcpClientAsync();
        client.NoDelay = true;
        lock (gate)
        {
            while (toTuner.TryTake(out _)) { }
            tuner = client.GetStream();
            Log("tuner client connected");
            Tell("#AT_ONLINE");
            if (f > 0) Tell(FreqMessage());
            Tell(CMessage(), LMessage(), "#N:" + ant, "#B:" + (operate ? 1 : 0), "#D:" + capSide, "#A:+");
        }
        _ = Task.Run(async () =>
        {
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[1024];
            StringBuilder pending = new StringBuilder();
            int read;
            while ((read = await stream.ReadAsync(buffer).ConfigureAwait(false)) > 0)
            {
                foreach (char c in Encoding.ASCII.GetString(buffer, 0, read))
                {
                    if (c == '0' && pending.Length == 0) { Log("tuner <- 0"); continue; }
                    if (c != ';') { pending.Append(c); continue; }
                    Log("tuner <- " + pending + ";");
                    TunerCommand(pending.ToString());
                    pending.Clear();
                }
            }
            Log("tuner client closed");
        });
    }
});

// The radio's TCI server.
void SendRadio(WebSocket socket, string message)
{
    lock (socket)
    {
        try
        {
            socket.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            Log("radio -> " + message);
        }
        catch (AggregateException) { }
    }
}

void Broadcast(string message)
{
    WebSocket[] all;
    lock (gate) all = radios.ToArray();
    foreach (WebSocket socket in all) SendRadio(socket, message);
}

void SetVfo(long hz)
{
    lock (gate) vfo = hz;
    Broadcast("vfo:0,0," + hz + ";");
}

void SetCarrier(bool on)
{
    lock (gate)
    {
        if (carrier && !on) Tell("#P:   0");
        carrier = on;
    }
    Broadcast(on ? "tune:0,true;" : "tune:0,false;");
}

void RadioCommand(string message)
{
    string command = message.ToLowerInvariant();
    // Only receiver 0, channel 0 and transmitter 0 are handled, and any other message is dropped
    // without a reply, whereas a TCI server serves more receivers and channels and further
    // commands.
    if (command.StartsWith("vfo:0,0,") && long.TryParse(command.Substring(8).TrimEnd(';'), out long hz)) SetVfo(hz);
    else if (command == "tune:0,true;" || command == "tune:0,false;") SetCarrier(command == "tune:0,true;");
    else if (command.StartsWith("tune_drive:0,") && int.TryParse(command.Substring(13).TrimEnd(';'), out int level))
    {
        lock (gate) drive = level;
    }
}

HttpListener http = new HttpListener();
http.Prefixes.Add("http://127.0.0.1:" + tciPort + "/");
http.Start();
_ = Task.Run(async () =>
{
    while (true)
    {
        HttpListenerContext context = await http.GetContextAsync();
        if (!context.Request.IsWebSocketRequest)
        {
            context.Response.StatusCode = 400;
            context.Response.Close();
            continue;
        }
        WebSocket socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
        lock (gate) radios.Add(socket);
        Log("radio client connected");
        // A new client gets only the current VFO here, whereas a TCI server first sends its device
        // and state messages, ending with ready;.
        SendRadio(socket, "vfo:0,0," + vfo + ";");
        _ = Task.Run(async () =>
        {
            byte[] buffer = new byte[4096];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close) break;
                    string message = Encoding.UTF8.GetString(buffer, 0, result.Count);
                    Log("radio <- " + message);
                    RadioCommand(message);
                }
            }
            catch (WebSocketException) { }
            lock (gate) radios.Remove(socket);
            Log("radio client closed");
        });
    }
});

Log("station ready: tuner 127.0.0.1:50001, TCI ws://127.0.0.1:" + tciPort + "/");
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 2 && words[0] == "vfo" && long.TryParse(words[1], out long dial)) SetVfo(dial);
    else if (words.Length == 1 && words[0] == "tune") SetCarrier(!carrier);
}
Thread.Sleep(Timeout.Infinite);
