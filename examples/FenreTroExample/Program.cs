// The FenreTro library's one short example. Three ways to call it:
//   FenreTroExample.exe <external variables address> [user name] [user id]
//     reads the hotel's gamedata and public web API through HabboAPI.Parser and prints what each
//     getter returns (the name and id default to the ones that stubs/www holds); the hotel must be
//     served on port 80 (HabboAPI.Parser keeps only the scheme and host of its address), and the
//     host's ExtensionForm is a Form, so this way needs a display: xvfb-run -a where there is none;
//   FenreTroExample.exe <HabboAPI.Parser getter> <file>, e.g. getRoomfurnidata furnidata.xml
//     prints what the getter's (string input) overload makes of the file's text;
//   FenreTroExample.exe <Packets.Parser method> <packet text>, e.g. InRoomUserTalk "{l}{u:1}..."
//     reads the packet as sent to the client with that method and prints the object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Sulakore.Habbo;
using Sulakore.Habbo.Web;
using Sulakore.Protocol;
using Tangine;

namespace FenreTroExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            bool address = args.Length > 0 && (args[0].StartsWith("http://") || args[0].StartsWith("https://"));
            MethodInfo getter = null, reader = null;
            if (args.Length > 1)
            {
                getter = typeof(FenreTro.HabboAPI.Parser).GetMethods().FirstOrDefault(method => method.Name == args[0]
                    && method.GetParameters().Length == 1 && method.GetParameters()[0].Name == "input");
                reader = typeof(FenreTro.Packets.Parser).GetMethod(args[0], new[] { typeof(FenreTro.HMessage.HMessage) });
            }
            if (!address && getter == null && reader == null)
            {
                Console.WriteLine("usage: FenreTroExample.exe <external variables address> [user name] [user id]");
                Console.WriteLine("       FenreTroExample.exe <HabboAPI.Parser getter> <file>");
                Console.WriteLine("       FenreTroExample.exe <Packets.Parser method> <packet text>");
                return;
            }
            if (address)
            {
                ExtensionForm form = new ExtensionForm();
                form.ModifyGame(new HGame("PRODUCTION-EXAMPLE", new KeyValuePair<string, ushort>[0]));
                form.ModifyGameData(new HGameData(new Dictionary<string, string> { { "external.variables.txt", args[0] } }));
                FenreTro.HabboAPI.Parser api = new FenreTro.HabboAPI.Parser(form);
                string name = args.Length > 1 ? args[1] : "Tester", id = args.Length > 2 ? args[2] : "user-1001";

                Print("getExternalvariables", api.getExternalvariables());
                Print("getExternalflashtexts", api.getExternalflashtexts());
                Print("getProductdata", api.getProductdata());
                Print("getRoomfurnidata", api.getRoomfurnidata());
                Print("getWallfurnidata", api.getWallfurnidata());
                Print("getEffectmap", api.getEffectmap());
                Print("getFiguremap", api.getFiguremap());
                Print("getFiguredata", api.getFiguredata());
                Print("getUser(" + name + ")", api.getUser(name));
                Print("getProfile(" + id + ")", api.getProfile(id));
                Print("getAchievements(" + id + ")", api.getAchievements(id));
                Print("getPhotos()", api.getPhotos());
            }
            else if (getter != null)
            {
                string text = File.ReadAllText(args[1]);
                Print(args[0] + "(" + args[1] + ")", getter.Invoke(new FenreTro.HabboAPI.Parser(), new object[] { text }));
            }
            else
            {
                FenreTro.HMessage.HMessage packet = new FenreTro.HMessage.HMessage(args[1], HDestination.Client);
                Print(args[0], reader.Invoke(new FenreTro.Packets.Parser(), new object[] { packet }));
            }
        }

        /// <summary>
        /// Prints a list as its count and its first three entries, anything else as one object,
        /// as JSON.
        /// </summary>
        private static void Print(string title, object value)
        {
            if (value is IList list)
            {
                Console.WriteLine(title + ": " + list.Count + " entries");
                foreach (object entry in list.Cast<object>().Take(3))
                    Console.WriteLine("  " + JsonConvert.SerializeObject(entry));
            }
            else
            {
                Console.WriteLine(title + ": " + JsonConvert.SerializeObject(value));
            }
        }
    }
}
