// Does the Unity player's part: builds the scenes and plays them from typed lines.
using System;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Application.LoadLevel clears the scene and then calls Engine.level, so every level change
    /// rebuilds its scene through Load.
    /// </summary>
    static Program() => Engine.level = Load;

    public static void Main()
    {
        Load("title");
        // The empty first line plays 50 frames before any input arrives, and the loop ends when
        // ReadLine returns null at end of input.
        for (string line = ""; line != null; line = Console.ReadLine())
        {
            Console.WriteLine(Play(line));
        }
    }

    public static void Load(string level)
    {
        if (level == "title")
        {
            Engine.Spawn(new(new Title()));
            return;
        }
        Stone stone = new Stone();
        Engine.Spawn(new(new Rigidbody(), stone));
        // Spawn has already sent Awake and Start; once disabled, the stone is skipped by every
        // later Engine.Send.
        stone.enabled = false;
        // A looping clip fires an event every 25 frames, so each Play line gives Count and then
        // Replay.
        Engine.Spawn(new(new GUIText(), new AudioSource(), new Animation { clip = new AnimationClip { events = ["Count", "Replay"], loop = true } }, new Counter()));
        Engine.Spawn(new(new GUIText(), new Score { spend = 2 }));
        Engine.Spawn(new(new Camera(), new Observer { target = stone.transform, position = new Vector3(0, 2, -5), synchro_y = true, synchro_z = true }));
        GUIText popup = new GUIText();
        // The object is not spawned, so it sits outside Engine.scene, gets no messages, and
        // FindObjectsOfType skips it.
        new GameObject(popup);
        AnimationClip hit = new AnimationClip { name = "hit", events = ["droped"] };
        Flag flag = new Flag { hitAnim = hit, popup = popup };
        new GameObject(new Collider { radius = 1 }, new AudioSource(), new Animation { clips = [hit] }, flag);
        Engine.Spawn(new(new Stander { flag = flag, count = 10, center = new Vector3(0, 0, 30), size = new Vector3(1, 0, 20) }));
        Goal goal = new Goal { goal = new GameObject() };
        Engine.Spawn(new(new Collider { radius = 30 }, goal)).transform.position = new Vector3(0, 0, 120);
        Engine.Spawn(new(new Icon { target = stone.transform, point = goal.transform, end = new Vector2(1, 0) }));
    }

    public static string Play(string line)
    {
        Input.pressed = line.Split(' ');
        // Fifty steps of 0.02 make one second per typed line, with the same keys held on every
        // frame.
        for (int frame = 0; frame < 50; frame++)
        {
            Engine.Frame();
        }
        return Engine.screen;
    }
}
