// Stand-in for the sign-in and payment web service the LormeVio kit calls: starts Service on 127.0.0.1.
// Usage: dotnet run --project stubs/LormeVioService -- [--port 5080] [--access-key K] [--client-id C] [--user name:password] [--quest id:name:goal]
using System;
using System.Threading;

namespace LormeVioService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = 5080;
            var accessKey = Service.DefaultAccessKey;
            var clientId = Service.DefaultClientId;
            string user = null;
            string quest = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--access-key": accessKey = args[i + 1]; break;
                    case "--client-id": clientId = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--quest": quest = args[i + 1]; break;
                    default: throw new ArgumentException("Unknown option " + args[i]);
                }
            }
            using (var service = Service.Start(port, accessKey, clientId))
            {
                if (user != null)
                {
                    var split = user.IndexOf(':');
                    service.AddUser(user.Substring(0, split), user.Substring(split + 1));
                }
                if (quest != null)
                {
                    var first = quest.IndexOf(':');
                    var last = quest.LastIndexOf(':');
                    service.SetQuest(quest.Substring(0, first), quest.Substring(first + 1, last - first - 1), int.Parse(quest.Substring(last + 1)));
                }
                Console.WriteLine("LormeVio service stand-in listening on " + service.BaseUrl);
                Console.WriteLine("Point the kit at it with UNITY_STANDIN_URL_MAP=https://telnetec.com/=" + service.BaseUrl);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
        }
    }
}
