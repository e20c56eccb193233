// The host: builds the scene, runs the frames and turns typed lines into what a player does.
// Usage: mono Host.exe [--server URL] [--data DIR] [--script FILE]   (lines from FILE, else standard input)
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the game from a line script instead of a player. Main reads the optional server,
/// data-folder and script options, builds the scene with Scene.Build and runs one frame. It then
/// executes one command per input line and runs one more frame after each. Run dispatches the
/// commands, and Find, Click, Member and Describe look up objects, call their methods by
/// reflection, read their values and print them. The static last holds the most recent printed
/// click result, which a later click can pass as "$". Every exception from a command is printed,
/// and the loop goes on until input ends or Engine.Running turns false.
/// </summary>
public static class Program
{
    /// <summary>
    /// Result of the most recent click whose method returns something other than void and was not
    /// started as a coroutine. TryConvert hands it out for a "$" argument, and it stays null until
    /// such a click.
    /// </summary>
    static object last;

    public static int Main(string[] args)
    {
        TextReader input = Console.In;
        // Options are read as name-value pairs. An unknown name is skipped together with the word
        // after it, and a final name without a value is ignored.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--server")
            {
                // The server value feeds both the network layer and the VOC webhook, so sendVOC
                // posts to this server's slack/voc path; the value should end with a slash for the
                // two parts to join.
                HDNetwork.NetworkManager.ServerURL = args[i + 1];
                Model.Slack.WebhookURL[Model.Slack.Channel.VOC] = args[i + 1] + "slack/voc";
            }
            else if (args[i] == "--data") Application.persistentDataPath = args[i + 1];
            else if (args[i] == "--script") input = new StreamReader(args[i + 1]);
        }

        // Scene.Build wires every object before activating them, and the single frame that follows
        // lets the scene run once before "ready" is printed.
        Scene.Build();
        Engine.Frame();
        Console.WriteLine("ready");

        string line;
        while (Engine.Running && (line = input.ReadLine()) != null)
        {
            // Words are split on spaces with empty entries dropped, so "click  Hero  Foo" gives
            // three words. Blank lines and lines starting with # are skipped and get no frame.
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            try
            {
                // Each accepted command is followed by exactly one frame, so a coroutine started
                // by click takes its first step before the next line. A command that throws skips
                // that frame.
                Run(words, line.Trim());
                Engine.Frame();
            }
            catch (Exception e)
            {
                // Methods called through reflection throw TargetInvocationException, so the
                // message shown is the inner exception's from the game code. Every other exception
                // is shown as it is.
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
        }
        if (!Engine.Running) Console.WriteLine("application quit");
        return 0;
    }

    static void Run(string[] w, string line)
    {
        switch (w[0])
        {
            case "click": Click(Find(w[1]), w[2], w.Skip(3).ToArray()); break;
            // The label text is everything after the label name. The search starts at index 5 to
            // skip "type ", so "type EmailLabel a  b" sets the text "a  b" with its inner spacing
            // kept.
            case "type": Find(w[1]).GetComponent<UILabel>().text = line.Substring(line.IndexOf(w[1], 5) + w[1].Length).Trim(); break;
            case "wait":
                // Frames in real time, so that answers from the network arrive while the game runs.
                for (float t = 0; t < float.Parse(w[1]) && Engine.Running; t += Engine.FrameTime)
                {
                    // The limit is parsed again on every pass, and each pass adds one frame time,
                    // so "wait 1" at a frame time of 0.05 runs about twenty frames and sleeps
                    // about one second in all.
                    Engine.Frame();
                    System.Threading.Thread.Sleep((int)(Engine.FrameTime * 1000));
                }
                break;
            case "hit":
                // Each side gets OnTriggerEnter2D with the other's collider, imitating a two-sided
                // trigger contact. An object without a Collider2D makes the other side receive
                // null.
                Find(w[1]).SendMessage("OnTriggerEnter2D", Find(w[2]).GetComponent<Collider2D>());
                Find(w[2]).SendMessage("OnTriggerEnter2D", Find(w[1]).GetComponent<Collider2D>());
                break;
            case "move": Find(w[1]).transform.localPosition = new Vector3(float.Parse(w[2]), float.Parse(w[3]), 0); break;
            case "show": Show(); break;
            case "get": Console.WriteLine(w[2] + " = " + Describe(Member(Find(w[1]), w[2]))); break;
            default: Console.WriteLine("unknown: click OBJ METHOD [ARGS], type LABEL TEXT, wait SECONDS, hit OBJ OBJ, move OBJ X Y, show, get OBJ MEMBER"); break;
        }
    }

    // The named object, inactive ones too (the first active one when several share the name).
    static GameObject Find(string name)
    {
        // FindObjectsOfTypeAll also returns inactive objects, so hidden popups such as VocPopup
        // can be found before they are shown.
        var all = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name == name).ToArray();
        if (all.Length == 0) throw new ArgumentException("no object " + name);
        // When names repeat, for example the CancelLabel of both CouponPopup and VocPopup, an
        // active object wins. With none active, the first in the array is used.
        return all.FirstOrDefault(go => go.activeInHierarchy) ?? all[0];
    }

    // A public method of the object or of one of its components; "$" is the last click's result.
    static void Click(GameObject go, string method, string[] args)
    {
        // The GameObject itself is tried first, then its components in order. The first method
        // that fits ends the search, so a same-named method on an earlier target shadows the later
        // ones.
        foreach (object target in new object[] { go }.Concat(go.GetComponents<Component>()))
        {
            foreach (MethodInfo m in target.GetType().GetMethods().Where(m => m.Name == method))
            {
                ParameterInfo[] ps = m.GetParameters();
                // An overload is skipped when more words are given than it has parameters, or when
                // any parameter left unfilled has no default.
                if (args.Length > ps.Length || ps.Skip(args.Length).Any(p => !p.IsOptional)) continue;
                object[] values = new object[ps.Length];
                for (int i = args.Length; i < ps.Length; i++) values[i] = ps[i].DefaultValue;
                // Words convert left to right into parameters. The first failure stops the loop,
                // and the overload is then passed over for the next one.
                int converted = 0;
                while (converted < args.Length && TryConvert(args[converted], ps[converted].ParameterType, out values[converted])) converted++;
                if (converted < args.Length) continue;
                object result = m.Invoke(target, values);
                // An IEnumerator returned by a MonoBehaviour is started as a coroutine on that
                // component and is neither printed nor kept in last. Other non-void results are
                // printed and stored, and void methods leave last unchanged.
                if (result is IEnumerator && target is MonoBehaviour) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
                else if (m.ReturnType != typeof(void)) Console.WriteLine("= " + Describe(last = result));
                return;
            }
        }
        throw new ArgumentException("no method " + method + " for these arguments on " + go.name);
    }

    static bool TryConvert(string text, Type type, out object value)
    {
        value = null;
        // "$" passes the last click result. It fits when it is null or an instance of the
        // parameter type, so a mismatched result lets Click try another overload.
        if (text == "$") { value = last; return last == null || type.IsInstanceOfType(last); }
        // For a byte[] parameter the word is a file path, and the parameter gets that file's
        // bytes.
        if (type == typeof(byte[])) { value = File.ReadAllBytes(text); return true; }
        if (type.IsEnum)
        {
            int dot = text.IndexOf('.');
            // An enum takes either the bare member name or the type name, a dot and the member,
            // matched case-sensitively. For a RuneType parameter, "Heal" and "RuneType.Heal" both
            // work, while "SkillType.Heal" is refused.
            if (dot >= 0 && text.Substring(0, dot) != type.Name) return false;
            string member = text.Substring(dot + 1);
            if (!Enum.GetNames(type).Contains(member)) return false;
            value = Enum.Parse(type, member);
            return true;
        }
        // The invariant culture makes "0.5" parse with a decimal point on any machine. A format,
        // overflow or unsupported-type failure returns false, so Click can try the next overload.
        try { value = Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture); return true; }
        catch (Exception) { return false; }
    }

    static object Member(GameObject go, string name)
    {
        foreach (Component c in go.GetComponents<Component>())
        {
            // Fields match whether public or not, properties only when public. The first component
            // with a match wins, and a field beats a property on the same component.
            FieldInfo f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return f.GetValue(c);
            PropertyInfo p = c.GetType().GetProperty(name);
            if (p != null) return p.GetValue(c, null);
        }
        // activeSelf is reached only when no component has a member of that name.
        if (name == "activeSelf") return go.activeSelf;
        throw new ArgumentException("no value " + name + " on " + go.name);
    }

    static string Describe(object value)
    {
        // Values are described recursively. The order of the checks below matters, because strings
        // and dictionaries are both IEnumerable.
        if (value == null) return "null";
        if (value is byte[]) return "byte[" + ((byte[])value).Length + "]";
        if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value.ToString();
        // Dictionaries print as {key: value, ...}, with each value described in turn.
        if (value is IDictionary)
            return "{" + string.Join(", ", ((IDictionary)value).Keys.Cast<object>().Select(k => k + ": " + Describe(((IDictionary)value)[k]))) + "}";
        if (value is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Describe)) + "]";
        if (value is UnityEngine.Object) return value.ToString();
        FieldInfo[] fields = value.GetType().GetFields();
        if (fields.Length == 0 || value.GetType().Namespace == "UnityEngine" || value.GetType().Namespace == "HDModel") return value.ToString();
        // Remaining values print their public fields, so a value with fields a = 1 and b = "x"
        // prints as {a=1, b=x}.
        return "{" + string.Join(", ", fields.Select(f => f.Name + "=" + Describe(f.GetValue(value)))) + "}";
    }

    // What the screen shows: every active label, and the drawn gizmos.
    static void Show()
    {
        foreach (UILabel label in Resources.FindObjectsOfTypeAll<UILabel>().Where(l => l.gameObject.activeInHierarchy && l.text != ""))
        {
            Transform parent = label.transform.parent;
            // A label prints as parent/name unless its parent is Scene.Root. Line breaks become
            // spaces, so each label stays on one output line.
            Console.WriteLine("  " + (parent != null && parent != Scene.Root.transform ? parent.gameObject.name + "/" : "") + label.gameObject.name + ": " + label.text.Replace("\n", " "));
        }
        Engine.DrawGizmos();
        foreach (Gizmos.Cube cube in Gizmos.cubes)
            Console.WriteLine("  gizmo cube at " + cube.center + " size " + cube.size + " color " + cube.color);
    }
}
