// The host's part of the game, which Unity plays in a build: it loads the scenes by Sceny's builders,
// starting in MainMenu, and runs them from controller input typed one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

foreach (var (nazwa, buduj) in Sceny.Wszystkie)
{
    Engine.RegisterScene(nazwa, () =>
    {
        Console.WriteLine("scene " + nazwa);
        buduj();
    });
}
// LoadScene only marks MainMenu as pending; this EndFrame builds it and sends Start to its scripts
// before the first command is read.
SceneManager.LoadScene("MainMenu");
Engine.EndFrame();

string linia;
// Reading stops at end of input, or before the next line once a script has called
// Application.Quit.
while (!Engine.QuitRequested && (linia = Console.ReadLine()) != null)
{
    // Empty entries are dropped, so a blank line gives an empty array, FirstOrDefault gives null
    // and the null case does nothing.
    var slowa = linia.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (slowa.FirstOrDefault())
        {
            case null:
                break;
            case "axis":
                // A missing argument throws IndexOutOfRangeException and an unreadable number
                // throws FormatException, and both are caught below; invariant culture reads "0.5"
                // with a dot in any locale.
                Engine.SetAxis(slowa[1], float.Parse(slowa[2], CultureInfo.InvariantCulture));
                break;
            case "press":
                Engine.SetButton(slowa[1], true);
                break;
            case "release":
                Engine.SetButton(slowa[1], false);
                break;
            case "wait":
                // Run rounds to whole frames of 1/60 s, so "wait 0.5" runs 30 frames and "wait
                // 0.005" runs none.
                Engine.Run(float.Parse(slowa[1], CultureInfo.InvariantCulture));
                break;
            case "call":
                Wywolaj(slowa[1]);
                break;
            case "show":
                // With no prefix the empty string matches every name, so every active object is
                // listed.
                Pokaz(slowa.Length > 1 ? slowa[1] : "");
                break;
            default:
                Console.WriteLine("unknown command: " + linia);
                break;
        }
    }
    catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
    {
        Console.WriteLine("can't read: " + linia);
    }
}
if (Engine.QuitRequested)
    Console.WriteLine("quit");

// What a button or pointer event does: the public method of the loaded scene's script that has it.
static void Wywolaj(string metoda)
{
    // Scripts are searched in object order, then in component order, and the first whose class has
    // a public parameterless method of that name is used, a static one included.
    var (skrypt, metodaSkryptu) = Engine.Scripts().Select(s => (s, s.GetType().GetMethod(metoda, Type.EmptyTypes)))
        .FirstOrDefault(p => p.Item2 != null);
    if (metodaSkryptu == null)
    {
        Console.WriteLine("nothing here has " + metoda);
        return;
    }
    metodaSkryptu.Invoke(skrypt, null);
    // As after a real event, a scene the method asked for is built, destroyed objects go and new
    // scripts get Start.
    Engine.EndFrame();
}

static void Pokaz(string prefiks)
{
    Console.WriteLine($"scene {Engine.SceneName} at {Time.timeSinceLevelLoad:0.##} s");
    foreach (var obiekt in Engine.Objects.Where(o => o.activeSelf && o.name.StartsWith(prefiks)))
    {
        var t = obiekt.transform;
        var opis = $"{obiekt.name} at {t.position} angles {t.eulerAngles}";
        foreach (var c in obiekt.GetComponents<Component>())
        {
            // Text, Image and Animator are Behaviours, not MonoBehaviours, so only game scripts
            // reach the reflection arm, which adds their public primitive or string fields, static
            // and inherited ones too; a bar's width is its object's x scale.
            opis += c switch
            {
                Text tekst => $" text \"{tekst.text.Replace("\n", "; ")}\"",
                Image obraz => $" fill {obraz.fillAmount:0.##} {Kolor(obraz.color)}",
                SpriteRenderer pasek => $" bar {t.localScale.x:0.##} {Kolor(pasek.color)}",
                Animator animator => " anim " + string.Join(",", animator.Bools.Where(b => b.Value).Select(b => b.Key)),
                MonoBehaviour skrypt => " | " + skrypt.GetType().Name + string.Concat(skrypt.GetType()
                    .GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                    .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string))
                    .Select(f => $" {f.Name}={f.GetValue(skrypt)}")),
                _ => "",
            };
        }
        Console.WriteLine(opis);
    }
}

static string Kolor(Color kolor)
{
    var nazwy = new[] { ("red", Color.red), ("green", Color.green), ("yellow", Color.yellow), ("white", Color.white) };
    // Colors match only on exact equality, so (1, 0.92, 0.016) prints "yellow" but (1, 1, 0)
    // prints "RGBA(1, 1, 0, 1)"; with no match Item1 is null.
    return nazwy.FirstOrDefault(n => n.Item2.Equals(kolor)).Item1 ?? kolor.ToString();
}
