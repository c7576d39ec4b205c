// The start: does the engine's part and no more. It fills the scripts' public fields as the game's scenes
// would, sends them the engine's messages, plays a player's acts and prints what each act changed.
// Usage: dotnet run --project example -- STARS SCORE [off]
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game's scripts by hand from the command line. It parses a star count, a score and an
/// optional sound switch into the shared static state, and builds each script with named sprites,
/// sources and objects. It then sends them Start, clicks, Update, collisions and the game-over
/// calls in a fixed order. After each act, Show takes a snapshot of every visible value and prints
/// only the lines that differ from the previous snapshot, so the output reads as a log of what each
/// act changed.
/// </summary>
public static class Program
{
    /// <summary>
    /// Only the name matters, since Show prints sprite names to tell which art a renderer holds.
    /// </summary>
    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    static AudioSource Source(string clip)
    {
        return new AudioSource { clip = new AudioClip { name = clip } };
    }

    public static void Main(string[] args)
    {
        // At least two integer arguments are needed: a missing one throws IndexOutOfRangeException
        // and a non-number throws FormatException; the word off anywhere among them turns sound
        // off, as in 120 5 off.
        Variables.Total_Stars = int.Parse(args[0]);
        Generate.score = int.Parse(args[1]);
        Variables.enable_Sound = !args.Contains("off");

        selectCesped cesped = new selectCesped { imagenCesped = new SpriteRenderer { sprite = Art("CespedEnabled") },
            CespedDisabled = Art("CespedDisabled"), CespedEnabled = Art("CespedEnabled"), CespedSelected = Art("CespedSelected") };
        selectCueva cueva = new selectCueva { imagenCueva = new SpriteRenderer { sprite = Art("CuevaEnabled") }, precio = new GameObject(),
            CuevaDisabled = Art("CuevaDisabled"), CuevaEnabled = Art("CuevaEnabled"), CuevaSelected = Art("CuevaSelected") };
        selectHielo hielo = new selectHielo { imagenhielo = new SpriteRenderer { sprite = Art("HieloEnabled") }, precio = new GameObject(),
            HieloDisabled = Art("HieloDisabled"), HieloEnabled = Art("HieloEnabled"), HieloSelected = Art("HieloSelected") };
        GameObject panel = new GameObject();
        // The panel starts hidden so that the tutorial button's click has a visible effect; both
        // tutorial scripts share this one object.
        panel.SetActive(false);
        tutoingles tutorialButton = new tutoingles { tutorialingles = panel };
        tutorialtouch tutorialClose = new tutorialtouch { tutorialingles = panel };
        SonidosBoing ball = new SonidosBoing { rebote = Source("boing"), punto = Source("punto") };
        // This source starts without a clip, so Played reads clip?.name and doesn't throw.
        SonidosStar stars = new SonidosStar { audioSource = new AudioSource(), star = new AudioClip { name = "star" } };
        SoundGameOver gameOver = new SoundGameOver { Gameover = Source("gameover") };
        uiManager ui = new uiManager { Score2 = new Text(), Coins = new Text() };
        MonoBehaviour[] themes = { cesped, cueva, hielo };

        // It starts empty, so the first Show prints every line.
        List<string> last = new List<string>();
        void Show(string act)
        {
            string Price(GameObject precio) => precio.activeSelf ? "price shown" : "price hidden";
            string Played(string name, AudioSource source) => name + ": " + (source.isPlaying ? "played " + source.clip?.name : "silent");
            List<string> state = new List<string>
            {
                "Cesped: " + cesped.imagenCesped.sprite.name,
                "Cueva: " + cueva.imagenCueva.sprite.name + ", " + Price(cueva.precio),
                "Hielo: " + hielo.imagenhielo.sprite.name + ", " + Price(hielo.precio),
                "stars: " + Variables.Total_Stars,
                "saved: estrellas " + PlayerPrefs.GetInt("estrellas") + ", habilitadocueva " + PlayerPrefs.GetInt("habilitadocueva")
                    + ", habilitadohielo " + PlayerPrefs.GetInt("habilitadohielo"),
                "tutorial panel: " + (panel.activeSelf ? "shown" : "hidden"),
                Played("rebote", ball.rebote), Played("punto", ball.punto),
                Played("star source", stars.audioSource), Played("Gameover", gameOver.Gameover),
                "Score2: " + ui.Score2.text, "Coins: " + ui.Coins.text,
            };
            // Lines are compared by position, so the order of entries in state must stay fixed.
            List<string> changed = state.Where((line, i) => i >= last.Count || line != last[i]).ToList();
            Console.WriteLine(act + (changed.Count == 0 ? ": nothing changed" : ":"));
            changed.ForEach(line => Console.WriteLine("  " + line));
            last = state;
        }

        // Only the shop and tutorial scripts get Start here; the sound and UI scripts get it later
        // or never.
        foreach (MonoBehaviour script in new MonoBehaviour[] { cesped, cueva, hielo, tutorialButton, tutorialClose })
        {
            script.SendMessage("Start");
        }
        Show("Start");
        void Click(string name, MonoBehaviour theme)
        {
            // Update goes to all three themes, not only the clicked one, so that every theme
            // redraws after the shared select flags change.
            theme.SendMessage("OnMouseDown");
            foreach (MonoBehaviour script in themes)
            {
                script.SendMessage("Update");
            }
            Show("click on " + name + ", then Update");
        }
        // The tests expect the first click to buy Cueva when stars exceed 100 and the second click
        // to select it.
        Click("Cueva", cueva);
        Click("Cueva", cueva);
        Click("Hielo", hielo);
        Click("Cesped", cesped);
        tutorialButton.SendMessage("OnMouseDown");
        Show("click on tutoingles");
        tutorialClose.SendMessage("OnMouseDown");
        Show("click on tutorialtouch");
        ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = "QuadPisos" } });
        Show("ball hits an object tagged QuadPisos");
        ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = "Estrella" } });
        Show("ball hits an object tagged Estrella");
        stars.GameOver();
        Show("SonidosStar.GameOver()");
        // These Start calls come only now, as if the game-over scene had loaded.
        gameOver.SendMessage("Start");
        ui.SendMessage("Start");
        Show("game-over scene: SoundGameOver and uiManager Start");
        ui.SendMessage("Update");
        Show("uiManager Update");
    }
}
