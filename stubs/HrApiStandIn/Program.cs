// Stands in for the access-control server's HR API host and its message hub: runs HrApiServer as
// a process. mono HrApiStandIn.exe --port 8744 --user U --password P [--profile Name:Token:CardTech:PinMode ...]
using System;
using System.Collections.Generic;
using System.Threading;
using Siemens.EvraVik.API.Model.Identity;

namespace HrApiStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8744;
            string user = null, password = null;
            var profiles = new List<CredentialProfile>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--port": port = int.Parse(value); break;
                    case "--user": user = value; break;
                    case "--password": password = value; break;
                    case "--profile":
                        var p = value.Split(':');
                        profiles.Add(new CredentialProfile { Name = p[0], Token = p[1], CardTechnologyCode = int.Parse(p[2]), PINModeValue = new PinModeValue { Type = int.Parse(p[3]) } });
                        break;
                }
            }
            var server = new HrApiServer(port, user, password);
            server.CredentialProfiles.AddRange(profiles);
            server.Start();
            Console.WriteLine("HR API stand-in listening on http://localhost:" + server.Port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
