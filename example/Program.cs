using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the garage, then reads one command a line from standard input
/// and prints what changed on screen.
/// </summary>
public static class Program
{
    public const float frameSeconds = 1f / 60;

    static Dictionary<UnityEngine.Object, string> seen = new Dictionary<UnityEngine.Object, string>();

    public static void Main()
    {
        Scenes.Setup();
        Do("load Garage");
        Report(true);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Report(true);
        }
    }

    /// <summary>
    /// load SCENE, click NAME, down NAME, up NAME (a finger on the active button NAME), frames N, hit NAME
    /// (the player's car touches NAME), pass NAME (NAME enters the score trigger). A scene that a
    /// command loads gets its first frame.
    /// </summary>
    public static void Do(string line)
    {
        string[] words = line.Trim().Split(' ');
        string name = words.Length > 1 ? words[1] : "";
        GameObject target = GameObject.Find(name);
        int loads = Engine.loads;
        if (words[0] == "frames")
        {
            for (int i = int.Parse(name); i > 0; i--)
            {
                Engine.Frame(frameSeconds);
            }
        }
        else if (words[0] == "load")
        {
            SceneManager.LoadScene(name);
        }
        else if (target == null)
        {
            Console.WriteLine("no active " + name);
        }
        else if (words[0] == "click")
        {
            target.GetComponent<Button>().onClick.Invoke();
        }
        else if (words[0] == "down")
        {
            target.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
        }
        else if (words[0] == "up")
        {
            target.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
        }
        else if (words[0] == "hit")
        {
            GameMgr.Instance.lineCarControl.gameObject.SendMessage("OnCollisionEnter", new Collision(target));
        }
        else if (words[0] == "pass")
        {
            GameMgr.Instance.triggerScoreCar.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
        }
        else
        {
            Console.WriteLine("unknown command: " + words[0]);
        }
        if (Engine.loads != loads)
        {
            Report(false);
            Engine.Frame(frameSeconds);
        }
    }

    /// <summary>
    /// Prints each object whose own active state changed, a new one (but not its new children)
    /// when it is seen, and each shown Text whose text changed or that has just come into view. A
    /// scene that is just built is taken in without printing.
    /// </summary>
    static void Report(bool print)
    {
        HashSet<GameObject> fresh = new HashSet<GameObject>();
        foreach (GameObject go in Engine.objects)
        {
            string state = go.activeSelf ? "shown" : "hidden";
            string before;
            if (!seen.TryGetValue(go, out before))
            {
                fresh.Add(go);
                before = go.activeInHierarchy && (go.transform.parent == null || !fresh.Contains(go.transform.parent.gameObject)) ? "" : state;
            }
            if (print && before != state)
            {
                Console.WriteLine(go.name + " " + state);
            }
            seen[go] = state;
            Text text = go.GetComponent<Text>();
            if (text != null && !go.activeInHierarchy)
            {
                seen.Remove(text);
            }
            else if (text != null)
            {
                seen.TryGetValue(text, out before);
                if (print && text.text != (before ?? ""))
                {
                    Console.WriteLine(go.name + ": " + text.text);
                }
                seen[text] = text.text;
            }
        }
    }
}
