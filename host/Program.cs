// The start: a console program that plays the engine's part. It loads the scene named on its
// command line, runs frames, reads one command a line and prints what the latest frame drew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host
{
    /// <summary>
    /// Clears the static engine state that an earlier Host may have left (log, quit flag, time
    /// scale), so every Host starts alike. The closing Frame runs Start and a first OnGUI, which
    /// gives the first Print some drawn text. If no setup has the given name, Load only logs, and
    /// the frame runs on whatever objects the list already holds.
    /// </summary>
    public Host(string scene)
    {
        Scenes.Register();
        Time.timeScale = 1;
        Engine.log.Clear();
        Engine.quit = false;
        Engine.Load(scene);
        Engine.Frame();
    }

    static void Frames(int n)
    {
        // Stops early once a script calls Application.Quit, so a long wait ends at that frame.
        for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame();
    }

    // An object by name: an active one first, as GameObject.Find gives it, else an inactive one.
    static GameObject Named(string name)
    {
        return GameObject.Find(name) ?? Engine.objects.LastOrDefault(o => o.name == name);
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Print clears the log, so each result shows only what was logged since the last successful
    /// command; an error line leaves the log for the next one.
    /// </summary>
    public string Do(string line)
    {
        // Words; a name with spaces is given in double quotes.
        string[] w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
        if (w.Length == 0) return "";
        // The remainder is kept as typed, spaces and quotes included, so click takes the text
        // bare: 'click Start game' matches a label "Start game".
        string rest = line.Trim().Substring(w[0].Length).Trim();
        string error = Run(w, rest);
        // quit returns "", which is not null, so it prints a blank line and no frame state.
        return error != null ? error + "\n" : Print();
    }

    /// <summary>
    /// Returns null on success and a message on failure. Commands that need no object come first;
    /// anything else needs an object in w[1], so an unknown word with no argument reports "no
    /// object ''" rather than an unknown command.
    /// </summary>
    string Run(string[] w, string rest)
    {
        switch (w[0])
        {
            case "click":
                // GUI.drawn holds only the latest OnGUI pass; among equal labels the last one
                // drawn wins.
                GUI.Drawn d = GUI.drawn.LastOrDefault(x => x.text == rest);
                if (d == null) return "no drawn text '" + rest + "'";
                // The tap goes to the rect's centre: a rect (100, 200, 80, 40) gives (140, 220).
                GUI.tap = new Vector2(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2);
                // Two frames are run. Frame clears the tap at the end of the first, whose OnGUI
                // sees it; the second runs Update and OnGUI on what that changed, or on a scene
                // that LoadLevel queued, since Frame loads it after the first.
                Frames(2);
                return null;
            case "tap":
                GUI.tap = new Vector2(Number(w[1]), Number(w[2]));
                Frames(2);
                return null;
            case "touch":
                // Frame clears touches and keys at its end, so only the first of the two frames
                // sees them.
                Input.touches.Add(new Touch { position = new Vector2(Number(w[1]), Number(w[2])), phase = TouchPhase.Began });
                Frames(2);
                return null;
            case "key":
                KeyCode key;
                // KeyCode holds only C, so any other name gives the error.
                if (!Enum.TryParse(w[1], out key)) return "no key " + w[1];
                Input.keys.Add(key);
                Frames(2);
                return null;
            case "wait":
                // Seconds become frames of Engine.step: wait 1 runs 50 frames, while wait 0.01
                // gives 0.5, which rounds to even, so 0 frames.
                Frames((int)Math.Round(Number(w[1]) / Engine.step));
                return null;
            case "quit":
                Engine.quit = true;
                return "";
            case "objects":
                // Only roots are listed; Describe names their direct children.
                return string.Join("\n", Engine.roots.Select(Describe));
        }
        GameObject a = w.Length > 1 ? Named(w[1]) : null;
        if (a == null) return "no object '" + (w.Length > 1 ? w[1] : "") + "'";
        switch (w[0])
        {
            case "move":
                a.transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
                break;
            case "activate":
            case "deactivate":
                a.SetActive(w[0] == "activate");
                break;
            case "enter":
            case "stay":
            case "exit":
            case "hit":
                GameObject b = w.Length > 2 ? Named(w[2]) : null;
                if (b == null) return "no object '" + (w.Length > 2 ? w[2] : "") + "'";
                // Each side gets OnCollisionEnter, then OnCollisionStay, with a Collision naming
                // the other, all before the single frame below.
                if (w[0] == "hit")
                {
                    foreach (string m in new[] { "OnCollisionEnter", "OnCollisionStay" })
                    {
                        a.SendMessage(m, new Collision { gameObject = b });
                        b.SendMessage(m, new Collision { gameObject = a });
                    }
                }
                else
                {
                    string m = w[0] == "enter" ? "OnTriggerEnter" : w[0] == "stay" ? "OnTriggerStay" : "OnTriggerExit";
                    // Each side gets the other's first collider in its active hierarchy, which is
                    // null if the other object is inactive.
                    a.SendMessage(m, b.GetComponentInChildren<Collider>());
                    b.SendMessage(m, a.GetComponentInChildren<Collider>());
                }
                break;
            default:
                return "unknown command '" + w[0] + "'";
        }
        Frames(1);
        return null;
    }

    static string Describe(GameObject o)
    {
        string s = o.name + (o.activeInHierarchy ? "" : " (inactive)") + " at " + o.transform.position + " facing " + o.transform.eulerAngles.y;
        Light light = o.GetComponent<Light>();
        if (light != null) s += light.enabled ? " light on" : " light off";
        // Keeps direct children only, inactive ones included; the parent test drops deeper
        // descendants.
        Transform[] children = o.GetComponentsInChildren<Transform>(true).Where(t => t.parent == o.transform).ToArray();
        if (children.Length > 0) s += " children: " + string.Join(", ", children.Select(c => c.name));
        return s;
    }

    static string ColorName(Color c)
    {
        var names = new Dictionary<string, Color> { { "white", Color.white }, { "black", Color.black }, { "red", Color.red }, { "green", Color.green }, { "yellow", Color.yellow } };
        // Exact match only: a colour off by any amount gets no name.
        return names.Where(p => p.Value.Equals(c)).Select(p => " " + p.Key).FirstOrDefault() ?? "";
    }

    public string Print()
    {
        var s = new StringBuilder("scene: " + Engine.scene + "\n");
        foreach (GUI.Drawn d in GUI.drawn.Where(d => !string.IsNullOrEmpty(d.text) || d.image != null))
            s.Append(d.kind + " \"" + (d.text ?? "").Replace("\n", "\\n") + "\"" + (d.image != null ? " image " + d.image : "") + ColorName(d.color) + " " + d.rect + "\n");
        foreach (GUITexture t in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<GUITexture>()).Where(t => t != null && t.enabled))
            s.Append("GUITexture " + t.name + " " + t.pixelInset + "\n");
        CarCameras cam = Engine.objects.Select(o => o.GetComponent<CarCameras>()).FirstOrDefault(c => c != null);
        if (cam != null)
            s.Append("camera: " + cam.mycamera + " on " + (cam.target == null ? "nothing" : cam.target.name) + " distance " + cam.distance + " height " + cam.height + "\n");
        foreach (var run in Fold(Engine.log)) s.Append(run + "\n");
        Engine.log.Clear();
        return s.ToString();
    }

    /// <summary>
    /// Runs of equal consecutive lines become one: a, a, a, b, a gives "a x3", "b", "a".
    /// </summary>
    static IEnumerable<string> Fold(List<string> lines)
    {
        for (int i = 0; i < lines.Count;)
        {
            int n = 1;
            while (i + n < lines.Count && lines[i + n] == lines[i]) n++;
            yield return n > 1 ? lines[i] + " x" + n : lines[i];
            i += n;
        }
    }

    static int Main(string[] args)
    {
        // The path is relative to the working directory. It is set before the Host, so scripts
        // read saved values from their first Awake.
        PlayerPrefs.file = "playerprefs.txt";
        Host host = new Host(args.Length > 0 ? args[0] : "secondScene");
        Console.Write(host.Print());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Console.Write(host.Do(line));
        return 0;
    }
}
