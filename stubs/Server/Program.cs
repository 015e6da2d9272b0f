// Stand-in for the studio's login web service and game server (plain: one program on loopback,
// accounts in memory). Settings come from settings.txt beside the program; "--key value" on the
// command line overrides a key. It runs until stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Game;

namespace Server
{
    static class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "settings.txt")))
            {
                int eq = line.IndexOf('=');
                if (!line.StartsWith("#") && eq > 0)
                {
                    settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                settings[args[i].TrimStart('-')] = args[i + 1];
            }
            TcpListener login = Listen(settings, "login-port");
            TcpListener game = Listen(settings, "game-port");
            string addr = IPAddress.Loopback + ":" + ((IPEndPoint)game.LocalEndpoint).Port;
            Task.Run(() => LoginService.Run(login, settings, addr));
            new GameServer(settings).Run(game);
        }

        static TcpListener Listen(Dictionary<string, string> settings, string key)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(settings[key]));
            listener.Start();
            Console.WriteLine("{0}={1}", key, ((IPEndPoint)listener.LocalEndpoint).Port);
            return listener;
        }
    }

    /// <summary>
    /// Stand-in for the login web service: GET /api/Login?arg=(GameToLoginData170421 as JSON)
    /// answers LoginData as JSON, with the game server's address, and the update's address when
    /// the client's exe version is older than the setting exe-version.
    /// </summary>
    static class LoginService
    {
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

        public static void Run(TcpListener listener, Dictionary<string, string> settings, string addr)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() =>
                {
                    using (client)
                    {
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream);
                        string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
                        while (!string.IsNullOrEmpty(reader.ReadLine()))
                        {
                        }
                        string body = request.Length > 1 ? Answer(request[1], settings, addr) : null;
                        byte[] data = Encoding.UTF8.GetBytes(body ?? string.Empty);
                        string head = string.Format("HTTP/1.1 {0}\r\nContent-Type: application/json\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n",
                            body != null ? "200 OK" : "404 Not Found", data.Length);
                        stream.Write(Encoding.ASCII.GetBytes(head));
                        stream.Write(data);
                    }
                });
            }
        }

        static string Answer(string path, Dictionary<string, string> settings, string addr)
        {
            const string prefix = "/api/Login?arg=";
            if (!path.StartsWith(prefix))
            {
                return null;
            }
            GameToLoginData170421 arg = JsonSerializer.Deserialize<GameToLoginData170421>(Uri.UnescapeDataString(path.Substring(prefix.Length)), json);
            Console.WriteLine("login account={0} exeVersion={1}", arg.account, arg.exeVersion);
            LoginData data = new LoginData { addr = addr, exeVersion = settings["exe-version"], resVersion = settings["res-version"], resUrl = settings["res-url"] };
            Version client, server;
            if (!Version.TryParse(arg.exeVersion, out client) || (Version.TryParse(data.exeVersion, out server) && client < server))
            {
                data.exeUrl = settings["exe-url"];
            }
            return JsonSerializer.Serialize(data, json);
        }
    }
}
