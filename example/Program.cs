// The rest of Unity's part for the game's scripts: builds the three scenes (MainMenu, 1Player,
// 2Player) as their scene files would hold them, and turns typed lines into button clicks
// (OBJECT.METHOD) and waiting (wait MS), in frames of 20 ms.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Scenes are registered in build order, so a LoadLevel by index uses 0 for MainMenu, 1 for
    /// 1Player and 2 for 2Player; each build lambda runs again on every load of its scene.
    /// </summary>
    public static void Main()
    {
        Engine.Scenes = new List<(string name, Action build)>
        {
            ("MainMenu", () => Build("MainMenu")),
            ("1Player", () => Build("1Player")),
            ("2Player", () => Build("2Player"))
        };
        // LoadLevel only records the scene; the Step after it clears the objects, builds MainMenu
        // and runs its first frame, Start then Update.
        Application.LoadLevel("MainMenu");
        Engine.Step(0.02f);
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            int ms;
            if (line.StartsWith("wait ") && int.TryParse(line.Substring(5), out ms))
            {
                // Integer division drops the remainder: wait 1100 runs 55 frames (1.1 s), wait 30
                // runs one and wait 10 none.
                for (int i = 0; i < ms / 20; i++)
                {
                    Engine.Step(0.02f);
                }
                continue;
            }
            string[] click = line.Split('.');
            // Only an active object can be clicked, the first created with that name; a line
            // without a dot leaves the whole line in click[0].
            GameObject target = Engine.Objects.Find(o => o.name == click[0] && o.activeSelf);
            MonoBehaviour script = target == null ? null : target.GetComponent<MonoBehaviour>();
            // GetComponent<MonoBehaviour> takes the object's first script, and DeclaredOnly limits
            // the lookup to public methods of that script's own class; a line with no dot or with
            // two or more gives no button.
            MethodInfo method = script == null || click.Length != 2 ? null
                : script.GetType().GetMethod(click[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (method == null)
            {
                Console.WriteLine("no button " + line);
            }
            else
            {
                method.Invoke(script, null);
            }
            // Each clicked or failed line is followed by one frame, so a scene load asked for by
            // the click happens here.
            Engine.Step(0.02f);
        }
    }

    /// <summary>
    /// Objects are created in the order Step later updates them: MAIN and its panels, then Canvas,
    /// Player, Bot and Tumbleweed, all active at first.
    /// </summary>
    static void Build(string scene)
    {
        MainScript MAIN = new GameObject("MAIN").AddComponent<MainScript>();
        MAIN.Text_GameOver = new GameObject("Text_GameOver");
        MAIN.Text_Paused = new GameObject("Text_Paused");
        MAIN.PauseMenu = new GameObject("PauseMenu");
        MAIN.HowToPlay = new GameObject("HowToPlay");
        MAIN.MuteTrue = new GameObject("MuteTrue");
        MAIN.MuteFalse = new GameObject("MuteFalse");
        MAIN.Canvas = new GameObject("Canvas");
        if (scene == "MainMenu")
        {
            return;
        }
        GameObject Player = new GameObject("Player");
        Player.AddComponent<Animator>();
        PlayerControl player = Player.AddComponent<PlayerControl>();
        player.MAIN = MAIN.gameObject;
        player.Revolver_Audio = Player.AddComponent<AudioSource>();
        GameObject Bot = new GameObject("Bot");
        Bot.AddComponent<Animator>();
        if (scene == "1Player")
        {
            RealBotControl bot = Bot.AddComponent<RealBotControl>();
            bot.MAIN = MAIN.gameObject;
            bot.Revolver_Audio = Bot.AddComponent<AudioSource>();
            ButtonsControlWithBot buttons = MAIN.Canvas.AddComponent<ButtonsControlWithBot>();
            buttons.Player = Player;
            buttons.Bot = Bot;
        }
        else
        {
            BotControl bot = Bot.AddComponent<BotControl>();
            bot.MAIN = MAIN.gameObject;
            bot.Revolver_Audio = Bot.AddComponent<AudioSource>();
            ButtonsControl buttons = MAIN.Canvas.AddComponent<ButtonsControl>();
            buttons.Player = Player;
            buttons.Bot = Bot;
        }
        GameObject Tumbleweed = new GameObject("Tumbleweed");
        Tumbleweed.AddComponent<Animator>();
        Tumbleweed.AddComponent<TumbleweedControl>();
    }
}
