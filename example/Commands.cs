// A player's input, one command a line, passed on to the scene as the Unity player would pass it.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Static helpers with no fields of their own; everything they read or change lives on Host and
    /// on the scene's components.
    /// </summary>
    public static class Commands
    {
        /// <summary>
        /// Every simulated frame moves the clock by this fixed step, so a script of commands
        /// replays the same way each time.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        public static void Run(string line)
        {
            // Splits on spaces and tabs and drops empty entries, so "  click  Play" gives the
            // words "click" and "Play", and a blank line gives none.
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            // Most commands then step one frame below, so their effect is processed before the
            // next line. Wait, show and unknown words return early and add no extra frame.
            switch (words[0])
            {
                case "wait":
                    // Steps whole frames until the time is covered, stopping half a frame short so
                    // float drift in t cannot add a frame. For "wait 1", t reaches 29/30, still
                    // below 1 - 1/60, and then 30/30 fails the test, giving exactly 30 frames.
                    for (float t = 0; t < Number(words[1]) - FrameTime / 2; t += FrameTime) Host.Frame(FrameTime);
                    return;
                case "click": Click(words[1]); break;
                case "escape": Host.Key(KeyCode.Escape); break;
                case "touch": Tap(Number(words[1]), Number(words[2])); break;
                case "mouse": Host.Mouse(Number(words[1]), Number(words[2])); break;
                case "joystick": Hold(Number(words[1]), Number(words[2])); break;
                // The flags may appear anywhere after the command and in any order, so "kill mega
                // headshot" equals "kill headshot mega".
                case "kill": Kill(words.Contains("headshot"), words.Contains("mega")); break;
                case "show": Show(); return;
                default: Console.WriteLine("unknown command: " + words[0]); return;
            }
            Host.Frame(FrameTime);
        }

        /// <summary>
        /// The invariant culture reads "0.5" the same under any machine locale. Text that is not a
        /// number makes float.Parse throw.
        /// </summary>
        static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

        public static T Find<T>() where T : Component
        {
            // Returns the first matching component on an active object, in Host.Objects order, or
            // null. Handlers or joysticks under an inactive root are never found.
            return Host.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        // A UI button calls a public handler of the scene's button handler.
        static void Click(string handler)
        {
            // The menu handler wins when both exist. The cast gives both operands of ?? one type.
            MonoBehaviour target = (MonoBehaviour)Find<MenuButtonsHandler>() ?? Find<GamePlayButtonsHandler>();
            // Only public, parameterless instance methods match, by exact case-sensitive name. A
            // handler that takes arguments reports "no button".
            MethodInfo method = target == null ? null : target.GetType().GetMethod(handler, Type.EmptyTypes);
            if (method == null) { Console.WriteLine("no button " + handler); return; }
            method.Invoke(target, null);
        }

        // A tap: the finger touches down in one frame and lifts in the next.
        static void Tap(float x, float y)
        {
            // The lift waits one frame so touch-down and lift fall in separate frames. Run then
            // steps one more frame after the lift.
            Host.Touch(x, y);
            Host.Frame(FrameTime);
            Host.Touch(x, y, TouchPhase.Ended);
        }

        static void Hold(float x, float y)
        {
            Joystick stick = Find<Joystick>();
            if (stick == null) { Console.WriteLine("no joystick shown"); return; }
            stick.position = new Vector2(x, y);
        }

        // What a shot does: the nearest live zombie or dog is marked dead.
        static void Kill(bool headshot, bool mega)
        {
            Vector3 from = Camera.main.transform.position;
            // Objects lacking either component yield nulls, which the filter drops because null
            // passes neither type test. OrderBy is stable, so at equal distance from the camera
            // the earlier object in Host.Objects is chosen.
            Component nearest = Host.Objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => new Component[] { o.GetComponent<ZombiesAI>(), o.GetComponent<ZombiesDogAI>() })
                .Where(c => c is ZombiesAI z ? !z.isDeathZombie : c is ZombiesDogAI d && !d.isZombieDogDeath)
                .OrderBy(c => Vector3.Distance(c.transform.position, from)).FirstOrDefault();
            if (nearest == null) { Console.WriteLine("nothing to shoot"); return; }
            // The shared counter rises once per shot that finds a target, for dogs and zombies
            // alike.
            WeaponBehavior.zombieIndex++;
            if (nearest is ZombiesDogAI dog) { dog.isZombieDogDeath = true; return; }
            ((ZombiesAI)nearest).isDeathZombie = true;
            // The headshot and mega flags are set before the component is enabled, so they are in
            // place when it starts. Every zombie from Scenes carries a disabled zombieDeath for
            // this step.
            zombieDeath death = nearest.GetComponent<zombieDeath>();
            death.zombieHeadshot = headshot;
            death.isMegaZombie = mega;
            death.enabled = true;
        }

        static void Show()
        {
            Console.WriteLine("level " + Application.loadedLevel + ", time " + Time.time.ToString("0.0", CultureInfo.InvariantCulture));
            foreach (GameObject go in Host.Objects.Where(o => o.activeInHierarchy))
            {
                string line = "  " + go.name;
                Text text = go.GetComponent<Text>();
                // Empty texts are left out, and the colour is printed only when it is not white.
                if (text != null && text.text != "") line += " \"" + text.text + "\"" + (text.color != Color.white ? " in " + text.color : "");
                Slider slider = go.GetComponent<Slider>();
                if (slider != null) line += " slider " + slider.value.ToString("0.00", CultureInfo.InvariantCulture);
                if (go.GetComponent<Button>() is Button button && !button.interactable) line += " locked";
                Image image = go.GetComponent<Image>();
                if (image != null && image.enabled && image.sprite != null) line += " image " + image.sprite.name;
                ZombiesAI zombie = go.GetComponent<ZombiesAI>();
                ZombiesDogAI dog = go.GetComponent<ZombiesDogAI>();
                if ((zombie != null && zombie.isDeathZombie) || (dog != null && dog.isZombieDogDeath)) line += " dead";
                Transform t = go.transform;
                // Positions within 0.05 of the origin are omitted, except the main camera's, which
                // is always printed.
                if (t.position.magnitude > 0.05f || go.tag == "MainCamera") line += " at " + t.position;
                if (t.eulerAngles.magnitude > 0.5f) line += " rotation " + t.eulerAngles;
                // Only the x component is printed, once scale strays from one by more than 0.001.
                if ((t.localScale - Vector3.one).magnitude > 0.001f) line += " scale " + t.localScale.x.ToString("0.000", CultureInfo.InvariantCulture);
                Console.WriteLine(line);
            }
            // Scene 0 is the menu, which has none of these gameplay objects.
            if (Application.loadedLevel > 0)
            {
                Console.WriteLine("health " + GamePlayButtonsHandler.playerHitValueCount.ToString("0.00", CultureInfo.InvariantCulture));
                // What the controller asset would act on: the player's buttons and stick.
                PlayerWeapons weapons = Find<PlayerWeapons>();
                FPSRigidBodyWalker walker = Find<FPSRigidBodyWalker>();
                Console.WriteLine("controls switch " + (weapons != null && weapons.switchGun) + ", zoom " + (Find<FPSPlayer>()?.zoomButton == true)
                    + ", jump " + (walker != null && walker.jumpButton) + ", move " + (walker != null ? walker.inputX : 0) + " " + FPSRigidBodyWalker.inputY
                    + ", guns " + string.Join(" ", Host.Objects.Where(o => o.GetComponent<WeaponBehavior>() is WeaponBehavior w && w.haveWeapon).Select(o => o.name)));
                if (Find<FadingBehaviour>() is FadingBehaviour fade && fade.enabled)
                    Console.WriteLine("fade over the screen, opacity " + GUI.color.a.ToString("0.00", CultureInfo.InvariantCulture));
            }
            // Sorting by key keeps this line identical however Host stores its prefs.
            Console.WriteLine("prefs " + string.Join(" ", Host.Prefs.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
        }
    }
}
