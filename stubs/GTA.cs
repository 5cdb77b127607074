// A stand-in for the game's script host: it prints what the game would show.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Extensions.Configuration;

namespace GTA
{
    public enum HudComponent
    {
        Reticle
    }

    public class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;

        public static void Main(string[] args)
        {
            Script script = (Script)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetTypes().First(typeof(Script).IsAssignableFrom));
            foreach (string arg in args.Skip(1))
            {
                if (!(Game.Player.IsAiming = arg == "aim"))
                {
                    script.KeyDown(script, new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), arg)));
                }
                script.Tick(script, EventArgs.Empty);
            }
        }
    }

    public class ScriptSettings
    {
        private IConfiguration Configuration;

        public static ScriptSettings Load(string filename)
        {
            return new ScriptSettings { Configuration = new ConfigurationBuilder().AddIniFile(System.IO.Path.GetFullPath(filename.Replace('\\', '/')), true).Build() };
        }

        public T GetValue<T>(string section, string name, T defaultvalue)
        {
            return Configuration.GetValue(section + ":" + name, defaultvalue);
        }
    }

    public static class UI
    {
        public static void HideHudComponentThisFrame(HudComponent component)
        {
            Console.WriteLine("hide " + component);
        }

        /// <summary>
        /// The duration argument is ignored here, unlike ScriptHookVDotNet, whose ShowSubtitle
        /// keeps the message on screen for that many milliseconds.
        /// </summary>
        public static void ShowSubtitle(string message, int duration)
        {
            Console.WriteLine(message);
        }

        public static void DrawTexture(string filename, int index, int level, int time, Point pos, Size size)
        {
            Console.WriteLine(filename + " " + pos + " " + size);
        }
    }

    public static class Game
    {
        public static class Player
        {
            public static bool IsAiming;
        }
    }
}
