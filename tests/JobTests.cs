/*
 * These xUnit tests drive the game's scripts through SendMessage, as the engine would. They check
 * when sounds play, how the theme shop buys and selects themes, that the tutorial panel shows and
 * hides, and what the score and star texts show. Scripts, PlayerPrefs and the static flags share
 * state within the process, so tests set the static values they depend on before acting. Shop
 * resets the theme flags, the stars and the saved prefs to a known starting point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (Variables, PlayerPrefs, Generate.score): one class, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Builds a collision whose other object carries only the given tag.
    /// </summary>
    static Collision2D Hit(string tag)
    {
        return new Collision2D { gameObject = new GameObject { tag = tag } };
    }

    /// <summary>
    /// The stub AudioSource has no way to stop playing, so the silent check on the Player tag must
    /// come before the QuadPisos hit.
    /// </summary>
    [Fact]
    public void BounceSoundPlaysOnlyOnTheFloor()
    {
        Variables.enable_Sound = true;
        SonidosBoing boing = new SonidosBoing { rebote = new AudioSource() };
        boing.SendMessage("OnCollisionEnter2D", Hit("Player"));
        Assert.False(boing.rebote.isPlaying);
        boing.SendMessage("OnCollisionEnter2D", Hit("QuadPisos"));
        Assert.True(boing.rebote.isPlaying);
    }

    /// <summary>
    /// The source starts with a different clip, so Assert.Same proves that the star clip was put on
    /// it.
    /// </summary>
    [Fact]
    public void StarSoundPlaysTheStarClip()
    {
        Variables.enable_Sound = true;
        SonidosStar star = new SonidosStar { audioSource = new AudioSource { clip = new AudioClip() }, star = new AudioClip() };
        star.GameOver();
        Assert.Same(star.star, star.audioSource.clip);
        Assert.True(star.audioSource.isPlaying);
    }

    [Fact]
    public void GameOverSoundPlaysAtStart()
    {
        Variables.enable_Sound = true;
        SoundGameOver gameOver = new SoundGameOver { Gameover = new AudioSource() };
        gameOver.SendMessage("Start");
        Assert.True(gameOver.Gameover.isPlaying);
    }

    /// <summary>
    /// With sound off, every script is expected to stay silent, and the star source's clip to stay
    /// null because nothing was assigned.
    /// </summary>
    [Fact]
    public void SoundOffPlaysNothing()
    {
        Variables.enable_Sound = false;
        SonidosBoing boing = new SonidosBoing { rebote = new AudioSource() };
        SonidosStar star = new SonidosStar { audioSource = new AudioSource(), star = new AudioClip() };
        SoundGameOver gameOver = new SoundGameOver { Gameover = new AudioSource() };
        boing.SendMessage("OnCollisionEnter2D", Hit("QuadPisos"));
        star.GameOver();
        gameOver.SendMessage("Start");
        Assert.False(boing.rebote.isPlaying || star.audioSource.isPlaying || gameOver.Gameover.isPlaying);
        Assert.Null(star.audioSource.clip);
    }

    /// <summary>
    /// Leaves Cesped as the only owned and selected theme, sets the given stars and zeroes the
    /// saved prefs, since static flags and PlayerPrefs persist between tests.
    /// </summary>
    static void Shop(int stars)
    {
        Variables.Total_Stars = stars;
        Variables.enabled_Cesped = Variables.select_Cesped = true;
        Variables.enabled_Cueva = Variables.enabled_Hielo = Variables.select_Cueva = Variables.select_Hielo = false;
        PlayerPrefs.SetInt("estrellas", 0);
        PlayerPrefs.SetInt("habilitadocueva", 0);
        PlayerPrefs.SetInt("habilitadohielo", 0);
    }

    /// <summary>
    /// With 150 stars, buying Cueva is expected to cost 100 and leave 50, both in memory and in the
    /// saved estrellas.
    /// </summary>
    [Fact]
    public void ShopBuysThenSelectsAThemeAndSwitchesBack()
    {
        Shop(150);
        selectCueva cueva = new selectCueva
        {
            imagenCueva = new SpriteRenderer(), precio = new GameObject(),
            CuevaDisabled = new Sprite(), CuevaEnabled = new Sprite(), CuevaSelected = new Sprite()
        };
        // Cesped is already owned, so its Disabled sprite is never needed and is left unset.
        selectCesped cesped = new selectCesped
        {
            imagenCesped = new SpriteRenderer(), CespedEnabled = new Sprite(), CespedSelected = new Sprite()
        };
        cueva.SendMessage("Start");
        Assert.Same(cueva.CuevaDisabled, cueva.imagenCueva.sprite);

        // The first click only buys: the price hides and the theme is owned but not selected.
        cueva.SendMessage("OnMouseDown");
        Assert.Equal(50, Variables.Total_Stars);
        Assert.Equal(50, PlayerPrefs.GetInt("estrellas"));
        Assert.Equal(1, PlayerPrefs.GetInt("habilitadocueva"));
        Assert.False(cueva.precio.activeSelf);
        Assert.False(Variables.select_Cueva);

        // The second click selects Cueva, and both Updates redraw: Cueva shows Selected and Cesped
        // falls back to Enabled.
        cueva.SendMessage("OnMouseDown");
        cueva.SendMessage("Update");
        cesped.SendMessage("Update");
        Assert.True(Variables.select_Cueva);
        Assert.False(Variables.select_Cesped);
        Assert.Same(cueva.CuevaSelected, cueva.imagenCueva.sprite);
        Assert.Same(cesped.CespedEnabled, cesped.imagenCesped.sprite);

        // Switching back to an owned theme is free, so the stars stay at 50.
        cesped.SendMessage("OnMouseDown");
        cueva.SendMessage("Update");
        Assert.True(Variables.select_Cesped);
        Assert.False(Variables.select_Cueva);
        Assert.Same(cueva.CuevaEnabled, cueva.imagenCueva.sprite);
        Assert.Equal(50, Variables.Total_Stars);
    }

    /// <summary>
    /// Tests the purchase boundary: 100 stars are refused with nothing changed, while 101 buys and
    /// leaves 101 − 100 = 1.
    /// </summary>
    [Fact]
    public void ThemeIsRefusedWithExactly100StarsAndBoughtWith101()
    {
        Shop(100);
        selectHielo hielo = new selectHielo
        {
            imagenhielo = new SpriteRenderer(), precio = new GameObject(),
            HieloDisabled = new Sprite(), HieloEnabled = new Sprite(), HieloSelected = new Sprite()
        };
        hielo.SendMessage("Start");
        hielo.SendMessage("OnMouseDown");
        hielo.SendMessage("Update");
        Assert.Equal(100, Variables.Total_Stars);
        Assert.Equal(0, PlayerPrefs.GetInt("habilitadohielo"));
        Assert.True(hielo.precio.activeSelf);
        Assert.Same(hielo.HieloDisabled, hielo.imagenhielo.sprite);

        // Stars are set directly without Shop, so the saved prefs are still 0 before this
        // purchase.
        Variables.Total_Stars = 101;
        hielo.SendMessage("OnMouseDown");
        hielo.SendMessage("Update");
        Assert.Equal(1, PlayerPrefs.GetInt("estrellas"));
        Assert.Equal(1, PlayerPrefs.GetInt("habilitadohielo"));
        Assert.False(hielo.precio.activeSelf);
        Assert.Same(hielo.HieloEnabled, hielo.imagenhielo.sprite);
    }

    /// <summary>
    /// Unlike Cueva, buying a locked Cesped is expected to select it at once and clear Hielo's
    /// selection; 101 stars leave 1.
    /// </summary>
    [Fact]
    public void BuyingLockedCespedSelectsIt()
    {
        Shop(101);
        Variables.enabled_Cesped = Variables.select_Cesped = false;
        Variables.select_Hielo = true;
        selectCesped cesped = new selectCesped
        {
            imagenCesped = new SpriteRenderer(), CespedDisabled = new Sprite(), CespedSelected = new Sprite()
        };
        cesped.SendMessage("Start");
        Assert.Same(cesped.CespedDisabled, cesped.imagenCesped.sprite);
        cesped.SendMessage("OnMouseDown");
        Assert.Equal(1, PlayerPrefs.GetInt("estrellas"));
        Assert.True(Variables.select_Cesped);
        Assert.False(Variables.select_Hielo);
    }

    /// <summary>
    /// Both scripts act on the same panel object: tutoingles shows it and tutorialtouch hides it.
    /// </summary>
    [Fact]
    public void TutorialPanelShowsAndHides()
    {
        GameObject panel = new GameObject();
        panel.SetActive(false);
        new tutoingles { tutorialingles = panel }.SendMessage("OnMouseDown");
        Assert.True(panel.activeSelf);
        new tutorialtouch { tutorialingles = panel }.SendMessage("OnMouseDown");
        Assert.False(panel.activeSelf);
    }

    static uiManager Ui()
    {
        return new uiManager { Score2 = new Text(), Coins = new Text() };
    }

    /// <summary>
    /// Start and Update are both expected to write the texts: the score with a Score: prefix, and
    /// the coins as the bare saved estrellas value.
    /// </summary>
    [Fact]
    public void ScoreAndStarsAreShownAndRefreshed()
    {
        Generate.score = 7;
        PlayerPrefs.SetInt("estrellas", 50);
        uiManager ui = Ui();
        ui.SendMessage("Start");
        Assert.Equal("Score: 7", ui.Score2.text);
        Assert.Equal("50", ui.Coins.text);
        Generate.score = 9;
        PlayerPrefs.SetInt("estrellas", 40);
        ui.SendMessage("Update");
        Assert.Equal("Score: 9", ui.Score2.text);
        Assert.Equal("40", ui.Coins.text);
    }

    /// <summary>
    /// A score of −5 is expected to display as 0, and Generate.score itself to be set to 0.
    /// </summary>
    [Fact]
    public void NegativeScoreIsShownAs0()
    {
        Generate.score = -5;
        uiManager ui = Ui();
        ui.SendMessage("Start");
        Assert.Equal("Score: 0", ui.Score2.text);
        Assert.Equal(0, Generate.score);
    }
}
