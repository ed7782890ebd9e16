// The start: plays Unity's part, laying out each scene and playing a frame per input line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    public static void Main()
    {
        Run(Console.In, Console.Out);
    }

    // Build order: 0 the main menu, 1 the solo scene, 2 the multiplayer scene.
    public static void Run(TextReader input, TextWriter output)
    {
        // Application.quitting is a static event, so the handler is removed after the loop;
        // otherwise each later Run, such as each test makes, would leave one more handler behind.
        var quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        SceneManager.LoadScene(0);
        // -1 matches no build index, so the first pass always lays out scene 0.
        var laidOut = -1;
        GameObject ui = null;
        var cars = new List<dynamic>();
        string line;
        while (true)
        {
            var index = SceneManager.GetActiveScene().buildIndex;
            // Scene changes are found by polling the active index on each pass; a change builds a
            // fresh UI object and car list, and the old objects are simply dropped.
            if (index != laidOut)
            {
                laidOut = index;
                output.WriteLine("scene " + index);
                ui = new GameObject();
                cars.Clear();
                if (index == 0)
                {
                    ui.AddComponent<MainMenu_Script>();
                }
                else
                {
                    ui.AddComponent<Canvas_Script>();
                }
                if (index == 1)
                {
                    cars.Add(Car<Car_Movement_Solo>(new GameObject()));
                }
                if (index == 2)
                {
                    cars.Add(Player(true));
                    cars.Add(Player(false));
                }
            }
            // The quit flag is checked before reading, so a message that quits ends the run
            // without reading another line; end of input ends it too.
            if (quit || (line = input.ReadLine()) == null)
            {
                break;
            }
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A lone word that names no KeyCode, such as Solo or Quit, goes to the UI components
            // as a message; anything else is one frame, and an empty line is a frame with no keys
            // held.
            if (words.Length == 1 && !Enum.TryParse(words[0], out KeyCode _))
            {
                ui.SendMessage(words[0]);
                continue;
            }
            Input.held = words.Select(Enum.Parse<KeyCode>).ToArray();
            foreach (var car in cars)
            {
                car.gameObject.SendMessage("Update");
                output.WriteLine($"speed {car.Speed} maxed {car.Maxed} turn {car.rb.angularVelocity.y}");
            }
        }
        Application.quitting -= onQuit;
    }

    static dynamic Player(bool isMe)
    {
        var car = new GameObject();
        car.AddComponent<Alteruna.Avatar>().IsMe = isMe;
        return Car<Car_Movement>(car);
    }

    /// <summary>
    /// The rigidbody and tuning values are set through dynamic before Start is sent, so Start
    /// already sees them; a member that T lacks fails only at run time.
    /// </summary>
    static dynamic Car<T>(GameObject car) where T : MonoBehaviour, new()
    {
        dynamic script = car.AddComponent<T>();
        script.rb = car.AddComponent<Rigidbody>();
        script.Force = 80;
        script.MaxSpeed = 40;
        script.LessSpeed = -40;
        script.TurnRate = 40;
        car.SendMessage("Start");
        return script;
    }
}
