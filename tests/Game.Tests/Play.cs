using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// A fresh start of the game for each test, as a new launch on a phone: statics as compiled,
    /// preferences empty, then the example's scenes. Commands go through the example and what the
    /// engine prints is kept.
    /// </summary>
    public class Play : IDisposable
    {
        readonly TextWriter console = Console.Out;
        readonly StringWriter output = new StringWriter();

        // The statics as the assembly starts them, taken before any test runs the game.
        static readonly (FieldInfo, object)[] launch = typeof(Host).Assembly.GetTypes()
            .Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Select(f => (f, f.GetValue(null))).ToArray();

        public Play(int scene = 0)
        {
            foreach ((FieldInfo field, object value) in launch) field.SetValue(null, value);
            Host.Start(null);
            Scenes.Register();
            Console.SetOut(output);
            // A level is started from the menu, which saves the settings and the level it loads.
            if (scene > 0)
            {
                PlayerPrefs.SetString("SoundOn", "True");
                PlayerPrefs.SetString("MusicOn", "True");
                PlayerPrefs.SetInt("currentGameLevel", scene);
            }
            Host.Load(scene);
        }

        /// <summary>Runs the commands and returns what was printed meanwhile.</summary>
        public string Do(params string[] commands)
        {
            int from = output.GetStringBuilder().Length;
            foreach (string command in commands) Commands.Run(command);
            return output.ToString().Substring(from);
        }

        /// <summary>How many times the line was printed.</summary>
        public static int Count(string output, string line)
        {
            return Regex.Matches(output, Regex.Escape(line)).Count;
        }

        /// <summary>The command given the number of times, as a player repeats a shot.</summary>
        public static string[] Times(int count, string command)
        {
            return Enumerable.Repeat(command, count).ToArray();
        }

        /// <summary>The object of that name, the one shown where several share it.</summary>
        public static GameObject Object(string name)
        {
            return Host.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).First();
        }

        public static bool Shown(string name)
        {
            return Host.Objects.Any(o => o.name == name && o.activeInHierarchy);
        }

        public static string Text(string name)
        {
            return Object(name).GetComponent<Text>().text;
        }

        /// <summary>Takes every zombie of the level out but the named ones.</summary>
        public static void Only(params string[] zombies)
        {
            foreach (GameObject go in Host.Objects.Where(o => (o.GetComponent<ZombiesAI>() != null || o.GetComponent<ZombiesDogAI>() != null) && !zombies.Contains(o.name)))
                go.SetActive(false);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            Assert.Empty(Host.Errors);
        }
    }
}
