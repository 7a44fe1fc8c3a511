// The host's part that the Unity editor and player play for the game: which scenes there are and
// what each holds, which prefabs Resources serves, and typed clicks and waits in place of the mouse
// and the frames. It prints what the screen would show; the speaker's stand-in prints each sound.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    static Player()
    {
        Engine.scenes.Add(("Menu", () =>
        {
            new GameObject("StartBotton", typeof(StartBotton)).transform.position = new Vector2(0, 2);
            new GameObject("ExitBotton", typeof(ExitBotton)).transform.position = new Vector2(0, -2);
        }));
        Engine.scenes.Add(("LevelChose", () => new GameObject("LevelManger", typeof(LevelManger))));
        foreach (var level in new[] { typeof(Level1), typeof(Level2), typeof(Level3), typeof(Level4),
            typeof(Level5), typeof(Level6) })
        {
            Engine.scenes.Add((level.Name, () =>
            {
                new GameObject(level.Name, level);
                var canvas = new GameObject("Canvas");
                new GameObject("Text", typeof(Text)).transform.parent = canvas.transform;
            }));
        }
        Engine.AddPrefab("Cards", typeof(Cards), typeof(SpriteRenderer), typeof(AudioSource));
        Engine.AddPrefab("LevelNum", typeof(LevelNum), typeof(SpriteRenderer));
        Engine.AddPrefab("Timer", typeof(TimeMeter));
        Engine.AddPrefab("ChoseMeanus", typeof(ChoseMeanus));
        Engine.AddPrefab("Botton/Pause", typeof(Pause));
        Engine.AddPrefab("Botton/Countinue", typeof(Countinue));
        Engine.AddPrefab("Botton/LevelChose", typeof(LevelCHose));
        Engine.AddPrefab("Botton/NextLevel", typeof(NextLevel));
        Engine.AddPrefab("Botton/ReStart", typeof(ReStart));
    }

    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        do
        {
            Console.Write("> ");
        }
        while (Command(Console.ReadLine()));
    }

    /// <summary>
    /// Loads scene 0, as the player does when it starts.
    /// </summary>
    public static void Start()
    {
        Engine.running = true;
        SceneManager.LoadScene(0);
        Engine.EndFrame();
    }

    /// <summary>
    /// Runs one typed command, ends the frame and prints the screen; false when the game ends.
    /// </summary>
    public static bool Command(string line)
    {
        var words = (line ?? "quit").Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words is ["click", var x, var y] && float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture,
            out var pointX) && float.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out var pointY))
            Click(pointX, pointY);
        else if (words is ["wait", var time] && float.TryParse(time, NumberStyles.Float, CultureInfo.InvariantCulture,
            out var seconds) && seconds >= 0)
            Engine.Wait(seconds);
        else if (words is ["quit"])
            return false;
        else
        {
            Console.WriteLine("usage: click X Y | wait SECONDS | quit");
            return true;
        }
        Engine.EndFrame();
        Console.WriteLine(Screen());
        return Engine.running;
    }

    /// <summary>
    /// The clickable object nearest the point, within one unit, gets OnMouseDown; on a tie the one
    /// made last, which is drawn on top.
    /// </summary>
    static void Click(float x, float y)
    {
        GameObject hit = null;
        float nearest = 1;
        foreach (var gameObject in Engine.objects)
        {
            var position = gameObject.transform.position;
            float distance = MathF.Sqrt((position.x - x) * (position.x - x) + (position.y - y) * (position.y - y));
            if (distance <= nearest && Engine.Receives(gameObject, "OnMouseDown"))
            {
                hit = gameObject;
                nearest = distance;
            }
        }
        if (hit != null)
            Engine.Send(hit, "OnMouseDown");
        else
            Console.WriteLine(FormattableString.Invariant($"nothing to click at ({x}, {y})"));
    }

    /// <summary>
    /// The scene's name, then each object that shows or can be clicked: its name, its position, its
    /// sprite and its text.
    /// </summary>
    public static string Screen()
    {
        var lines = new List<string> { Engine.scene };
        foreach (var gameObject in Engine.objects)
        {
            var sprite = gameObject.GetComponent<SpriteRenderer>();
            var text = gameObject.GetComponent<Text>();
            if (sprite == null && text == null && !Engine.Receives(gameObject, "OnMouseDown"))
                continue;
            var position = gameObject.transform.position;
            var line = FormattableString.Invariant($"{gameObject.name} ({position.x}, {position.y})");
            if (sprite?.sprite != null)
                line += " " + sprite.sprite.name;
            if (text != null)
                line += " \"" + text.text + "\"";
            lines.Add(line);
        }
        return string.Join(Environment.NewLine, lines);
    }
}
