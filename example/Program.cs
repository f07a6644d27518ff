/*
 * Builds a scene around an InterfaceHandler and presses its buttons from the command line.
 * BuildScene sets every field the handler reads and then runs its private Start. Main calls one
 * public method per argument and prints the resulting state. The tests reuse BuildScene as their
 * fixture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Plays the engine's part: builds the scene and presses the buttons named in args.
public static class Program
{
    public static InterfaceHandler BuildScene()
    {
        var window = new GameObject("Window");
        window.AddComponent<Animator>();
        var ui = window.AddComponent<InterfaceHandler>();
        ui.Background = new GameObject("Background").AddComponent<UISprite>();
        ui.Content = new GameObject("Content").transform;
        // The children keep this order, so the tests match section i to GetChild(i).
        foreach (var name in new[] { "Design", "Advertising", "Consulting" })
            new GameObject(name).transform.SetParent(ui.Content);
        ui.Di = Tweened("Di");
        ui.Rem = Tweened("Rem");
        ui.Ta = Tweened("Ta");
        ui.DizainoBackground = new Color(1, 0, 0);
        ui.ReklamosBackground = new Color(0, 1, 0);
        ui.KonsultavimoBackground = new Color(0, 0, 1);
        // Start is non-public, so it is found by reflection, and it runs only after every field
        // above is set.
        typeof(InterfaceHandler).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui, null);
        return ui;
    }

    private static GameObject Tweened(string name)
    {
        var tweened = new GameObject(name);
        // The object sits at (1,0,0) while the tween's from is (-1,0,0), so a return to from shows
        // as a change of position.
        tweened.AddComponent<TweenPosition>().from = new Vector3(-1, 0, 0);
        tweened.transform.localPosition = new Vector3(1, 0, 0);
        return tweened;
    }

    public static void Main(string[] args)
    {
        var ui = BuildScene();
        foreach (var button in args)
        {
            var parts = button.Split(':');
            // An argument like PlayTweenDi:0.5 calls PlayTweenDi(0.5f), and one without a colon
            // passes null for no parameters; an unknown name makes GetMethod return null and
            // Invoke throw.
            typeof(InterfaceHandler).GetMethod(parts[0]).Invoke(ui, parts.Length > 1 ? new object[] { float.Parse(parts[1], CultureInfo.InvariantCulture) } : null);
            var shown = ui.Content.Cast<Transform>().Where(child => child.gameObject.activeSelf).Select(child => child.gameObject.name);
            Console.WriteLine($"{Time.time:F1}s {button}: open={InterfaceHandler.isOpen} triggers=[{string.Join(",", ui.GetComponent<Animator>().triggers)}] background={ui.Background.color} shown=[{string.Join(",", shown)}] Di={ui.Di.transform.localPosition} Rem={ui.Rem.transform.localPosition} Ta={ui.Ta.transform.localPosition}");
        }
    }
}
