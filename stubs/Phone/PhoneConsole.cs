// The start of AgrarWetter here, in place of Android's launcher and a person holding the phone: starts the
// services stand-in, boots the stand-in device with the app, launches it and carries out typed commands
// through the device API of stubs/Android, printing the screen after each. It holds no app logic.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Android.Emulator;
using Microsoft.AspNetCore.Builder;

namespace Phone
{
    public static class PhoneConsole
    {
        public const string Help = @"Commands (ids are the names of the screen, rows and children count from 0):
  tap ID [N]          tap a view, or its N-th child (tabs, the action bar's actions)
  type ID TEXT        type TEXT into a field
  item ID N           tap row N of a list
  hold ID N           long-press row N of a list (its context menu)
  pick N              pick entry N of the context menu
  button TEXT         press a button of the dialog
  home                the action bar's home button (the slide menu on the main screens)
  action N            the action bar's N-th action
  back                the back key
  launch              tap the app's icon on the home screen
  net on|off          network on or off
  gps LAT LON|none|off  set a GPS fix, have none yet, or turn location off
  widget add 2x2|4x2  add a widget to the home screen
  widget tap W ID     tap the view ID of widget W
  widget remove W     remove widget W
  wait [SECONDS]      wait SECONDS, then until the app is idle
  screen | help | quit";

        private static WebApplication _services;

        // Points the default proxy at the services stand-in, started here unless http_proxy names one.
        public static void StartServices()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy")))
            {
                return;
            }

            _services = Services.ServiceHost.Start();
            var proxy = new WebProxy(Services.ServiceHost.Address(_services));
            HttpClient.DefaultProxy = proxy;
            WebRequest.DefaultWebProxy = proxy;
        }

        public static void Boot(string dataFolder)
        {
            Device.Boot(dataFolder, typeof(AgrarWetter.WeatherApplication).Assembly);
        }

        public static string Execute(string line)
        {
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return null;
            }

            try
            {
                switch (words[0].ToLowerInvariant())
                {
                    case "help":
                        return Help;
                    case "screen":
                        break;
                    case "tap" when words.Length == 2:
                        Device.Click(words[1]);
                        break;
                    case "tap" when words.Length == 3:
                        Device.Click(words[1], Number(words[2]));
                        break;
                    case "type" when words.Length >= 2:
                        Device.Type(words[1], string.Join(" ", words.Skip(2)));
                        break;
                    case "item" when words.Length == 3:
                        Device.ClickItem(words[1], Number(words[2]));
                        break;
                    case "hold" when words.Length == 3:
                        Device.LongPressItem(words[1], Number(words[2]));
                        break;
                    case "pick" when words.Length == 2:
                        Device.PickContextItem(Number(words[1]));
                        break;
                    case "button" when words.Length >= 2:
                        Device.PressButton(string.Join(" ", words.Skip(1)));
                        break;
                    case "home":
                        Device.Click("actionbar_home");
                        break;
                    case "action" when words.Length == 2:
                        Device.Click("actionbar_actions", Number(words[1]));
                        break;
                    case "back":
                        Device.Back();
                        break;
                    case "launch":
                        Device.Launch();
                        break;
                    case "net" when words.Length == 2:
                        Device.Online = words[1] == "on";
                        break;
                    case "gps" when words.Length == 3:
                        Device.SetLocation(Coordinate(words[1]), Coordinate(words[2]));
                        break;
                    case "gps" when words.Length == 2 && words[1] == "none":
                        Device.ClearLocation();
                        break;
                    case "gps" when words.Length == 2 && words[1] == "off":
                        Device.DisableLocation();
                        break;
                    case "widget" when words.Length == 3 && words[1] == "add":
                        Device.AddWidget(words[2]);
                        break;
                    case "widget" when words.Length == 4 && words[1] == "tap":
                        Device.TapWidget(Number(words[2]), words[3]);
                        break;
                    case "widget" when words.Length == 3 && words[1] == "remove":
                        Device.RemoveWidget(Number(words[2]));
                        break;
                    case "wait":
                        System.Threading.Thread.Sleep(words.Length > 1 ? Number(words[1]) * 1000 : 0);
                        Device.WaitIdle();
                        break;
                    default:
                        return "! unknown command, see help";
                }
            }
            catch (Exception e) when (e is InvalidOperationException || e is FormatException || e is ArgumentException)
            {
                return "! " + e.Message;
            }

            return Device.Screen();
        }

        public static int Main()
        {
            StartServices();
            Boot(Environment.GetEnvironmentVariable("PHONE_DATA") ?? "phone-data");
            Device.Launch();
            Console.WriteLine(Device.Screen());
            Console.WriteLine("(help lists the commands)");

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine("> " + line);
                var output = Execute(line);
                if (output != null)
                {
                    Console.WriteLine(output);
                }
            }

            Device.Shutdown();
            if (_services != null)
            {
                _services.StopAsync().GetAwaiter().GetResult();
            }

            return 0;
        }

        private static int Number(string word)
        {
            return int.Parse(word, CultureInfo.InvariantCulture);
        }

        private static double Coordinate(string word)
        {
            return double.Parse(word, CultureInfo.InvariantCulture);
        }
    }
}
