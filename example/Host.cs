// The example host: it plays the engine's part. It loads the main menu and runs the frame loop on
// commands typed on standard input, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    const string Help = "commands: tap X Y, key Escape, wait SECONDS, look";

    // Arguments: the screen's width and height in pixels (1024 768 when none are given).
    public static void Main(string[] args)
    {
        if (args.Length == 2)
        {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        Start();
        Console.WriteLine(Help);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Command(line);
    }

    public static void Start()
    {
        Scenes.Register();
        Application.LoadLevel("mainmenu");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "tap":
                Engine.Tap(Number(words[1]), Number(words[2]));
                Frames(2); // the tap's frame, then the first frame of what it loads
                break;
            case "key":
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
                Frames(2);
                break;
            case "wait":
                Frames((int)Math.Round(Number(words[1]) / Time.deltaTime));
                break;
            case "look":
                Console.WriteLine("scene " + Engine.scene);
                foreach (var d in GUI.drawn)
                    Console.WriteLine($"  {d.kind} {d.rect} {d.name}");
                Console.WriteLine("active: " + string.Join(", ", Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.name)));
                break;
            default:
                Console.WriteLine(Help);
                break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void Frames(int count)
    {
        for (var i = 0; i < count && !Engine.quit; i++)
            Engine.Frame();
    }
}
