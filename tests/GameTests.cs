/*
 * Drives the loaded game scene through its menus, dialogs, settings, upgrade screen and
 * achievements, and checks what each step leaves visible. Every test gets a fresh instance: the
 * constructor wipes player preferences and the save file before loading the scene. UI is reached
 * through the Bootstrap's panel properties or through the path-based Run and Find helpers from
 * example.Program. Wait is called with a number of seconds before checking fades and timers. Most
 * tests call Start, which confirms the tutorial's new-game view and then forces a state.
 */
using System;
using System.IO;
using example;
using UnityEngine;
using UnityEngine.UI;
using uk.co.brirodex.pocketuniverse;
using uk.co.brirodex.pocketuniverse.game;
using uk.co.brirodex.pocketuniverse.game.bodies;
using uk.co.brirodex.pocketuniverse.panels.view;
using uk.co.brirodex.pocketuniverse.progress;
using uk.co.brirodex.pocketuniverse.statemachine;
using Xunit;
using static example.Program;
namespace tests;

public class GameTests
{
    private readonly Bootstrap game;
    private PauseMenuView Pause => game.Panels.PauseMenuView;
    private SettingsMenuView Settings => game.Panels.SettingsMenuView;
    private DialogBoxView Dialog => game.Panels.DialogBoxView;
    private UpgradeScreenView Upgrade => game.RateMyApp.UpgradeScreenView;
    private GameState State => game.StateMachine.CurrentState;
    /// <summary>
    /// The save path is deleted per test, replaced by a directory to make saving fail, and read
    /// back to check its contents.
    /// </summary>
    private static string SaveFile => Application.persistentDataPath + "/save.json";

    public GameTests()
    {
        // Wiping prefs and the file before Scene.Load means stored settings, ratings and saves
        // from earlier tests can't change the outcome, such as the rating prompt on the first
        // successful save.
        PlayerPrefs.DeleteAll();
        File.Delete(SaveFile);
        game = Scene.Load();
    }

    /// <summary>
    /// Rounds to two decimals so alphas taken mid-fade compare exactly, e.g. 0.4999 becomes 0.5.
    /// </summary>
    private static float Alpha(CanvasGroup group) => MathF.Round(group.alpha, 2);
    /// <summary>
    /// Calls the onClick listeners directly, so interactability and raycasts play no part.
    /// </summary>
    private static void Click(Button button) => button.onClick.Invoke();

    private void Start(GameState state)
    {
        // The new-game view is confirmed first, then the state machine is moved straight to the
        // wanted state instead of navigating there.
        Run("click Tutorial/TutorialNewGameView/ConfrimButton");
        game.StateMachine.TransitionToState(state);
    }

    private void Answer(string title, Button button)
    {
        // The title is checked before clicking, so a wrong dialog fails here rather than pressing
        // an unrelated button.
        Assert.Equal(title, Dialog.TitleText.text);
        Click(button);
    }

    [Fact]
    public void VisibilitySliderFadesTheSettingsAndDimmerWhileHeld()
    {
        // The leading space lets this be appended to "press" and "release" to form whole commands.
        const string slider = " Panels/SettingsMenuView/VisibilitySliderCanvasGroup";
        Run("press" + slider);
        Start(GameState.SettingsMenu);
        // After each command and a quarter second, both the dimmer and the settings window are
        // expected at half alpha.
        foreach (var command in new[] { "press", "release" })
        {
            Run(command + slider);
            Wait(0.25f);
            Assert.Equal((0.5f, 0.5f), (Alpha(game.Panels.Dimmer.CanvasGroup), Alpha(Settings.SettingsWindowCanvasGroup)));
        }
    }

    [Fact]
    public void PauseMenuOpensItsStatesAndFadesTheAchievementsButton()
    {
        Start(GameState.PauseMenu);
        Wait(0.65f);
        Assert.Equal(0.5f, Alpha(Pause.AchievementsButton.GetComponent<CanvasGroup>()));
        // Each button must reach its state; TransitionBack returns to the pause menu before the
        // next button is tried.
        foreach (var (button, state) in new[] { (Pause.SettingsButton, GameState.SettingsMenu), (Pause.AchievementsButton, GameState.AchievementsMenu), (Pause.ResumeButton, GameState.Play) })
        {
            Click(button);
            Assert.Equal(state, State);
            game.StateMachine.TransitionBack();
        }
        Wait(0.35f);
        // After the loop and a short wait, the achievements button is expected inactive and time
        // running at normal speed.
        Assert.Equal((false, 1f), (Pause.AchievementsButton.gameObject.activeSelf, Time.timeScale));
    }

    [Fact]
    public void SaveConfirmsOrShowsTheErrorAndAsksForARatingUntilRated()
    {
        Start(GameState.PauseMenu);
        // Clearing gives the game something to save; the exit test relies on the same call to
        // trigger the save prompt.
        game.Game.ClearUniverse();
        // A directory at the save path makes writing fail, giving the Error dialog; deleting it
        // lets the next save succeed.
        Directory.CreateDirectory(SaveFile);
        Click(Pause.SaveButton);
        Answer("Error", Dialog.FirstButton);
        Directory.Delete(SaveFile);
        Click(Pause.SaveButton);
        Answer("Saved", Dialog.FirstButton);
        // Only the first successful save adds the rating prompt; accepting it opens the store link
        // checked below, and the second save shows just Saved.
        Answer("Rate the game", Dialog.FirstButton);
        Click(Pause.SaveButton);
        Answer("Saved", Dialog.FirstButton);
        Assert.Equal((Upgrade.GooglePlayStoreLink, false), (Application.LastOpenedURL, Dialog.gameObject.activeSelf));
        Assert.Contains(game.Game.Model.Name, File.ReadAllText(SaveFile));
        Click(Pause.ExitToMenuButton);
        Assert.Equal(GameState.MainMenu, State);
    }

    [Fact]
    public void ExitToMenuAsksToSaveOnlyWhenNotSaved()
    {
        // SecondButton declines saving and FirstButton saves; each pass first checks that exiting
        // with no changes goes straight to the main menu.
        foreach (var (answer, saves) in new[] { (Dialog.SecondButton, false), (Dialog.FirstButton, true) })
        {
            Start(GameState.PauseMenu);
            Click(Pause.ExitToMenuButton);
            Assert.Equal(GameState.MainMenu, State);
            Start(GameState.PauseMenu);
            game.Game.ClearUniverse();
            Click(Pause.ExitToMenuButton);
            Answer("Save Game?", answer);
            Assert.Equal((saves, GameState.MainMenu, false), (File.Exists(SaveFile), State, game.Game.gameObject.activeSelf));
        }
    }

    [Fact]
    public void ClearUniverseEmptiesItAndFlashes()
    {
        Start(GameState.PauseMenu);
        // A child is added so clearing has something to remove.
        new GameObject("Star").transform.parent = game.Game.Universe;
        Click(Pause.ClearUniverseButton);
        Answer("Are you sure?", Dialog.FirstButton);
        Wait(0.5f);
        // Half a second after confirming, the flash is at full alpha, the restart sound plays and
        // play resumes; 1.6 seconds later the flash is deactivated.
        Assert.Equal((0, true, GameState.Play, 1f), (game.Game.Universe.childCount, game.Audio.Restart.isPlaying, State, Alpha(game.Panels.ScreenFlash)));
        Wait(1.6f);
        Assert.False(game.Panels.ScreenFlash.gameObject.activeSelf);
    }

    [Fact]
    public void ScreenshotShareSizesTheWindowSharesAndDestroysTheImage()
    {
        Run("call Panels/ScreenManager Show Panels/ScreenshotShareView");
        Run("call Panels/ScreenshotShareView Initialize 1920x1080");
        Run("click Panels/ScreenshotShareView/ShareButton");
        Run("click Panels/ScreenshotShareView/CancelButtton");
        var image = SocialSharer.LastShared.Image;
        Assert.Equal(444.44f, ((RectTransform)Find("Panels/ScreenshotShareView/Window").transform).offsetMax.x, 2);
        // Casting a UnityEngine.Object to bool gives false once it is destroyed, so this checks
        // that the shared image was freed on cancel.
        Assert.Equal((1080, false, false, 1f), (image.height, (bool)image, Find("Panels/ScreenshotShareView").activeSelf, Time.timeScale));
    }

    [Fact]
    public void SettingsAcceptStoresAnEditOnAHiddenTabAndCancelRestoresIt()
    {
        var slider = Settings.SoundFXVolumeSlider;
        Start(GameState.PauseMenu);
        // The accepted 0.3 is kept, and the cancelled 0.9 falls back to 0.3. Each time the menu
        // closes with its first tab active and the slider's tab hidden.
        foreach (var (value, button) in new[] { (0.3f, Settings.AcceptButton), (0.9f, Settings.CancelButton) })
        {
            Click(Pause.SettingsButton);
            slider.value = value;
            Click(button);
            Wait(0.02f);
            Assert.Equal((0.3f, false, true, GameState.PauseMenu), (slider.value, slider.transform.parent.gameObject.activeSelf, Settings.TabbedPanel.Panels[0].gameObject.activeSelf, State));
        }
    }

    [Fact]
    public void SettingsRateOpensTheStoreAndResetProgressClearsAchievements()
    {
        Start(GameState.SettingsMenu);
        Click(Settings.RateButton);
        // Achievements only trigger outside the tutorial, so it is switched off just for the
        // trigger.
        game.Tutorial.SetActive(false);
        game.Achievements.TriggerAchievement(AchievementKeys.PlaceStar);
        game.Tutorial.SetActive(true);
        Click(Settings.ResetProgressButton);
        Answer("Are you sure?", Dialog.FirstButton);
        Assert.Equal((Upgrade.GooglePlayStoreLink, false), (Application.LastOpenedURL, game.Achievements.GetAchievement(AchievementKeys.PlaceStar).IsComplete));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void GraphicsButtonsFollowTheQualityLevelAndClicks(int level)
    {
        QualitySettings.SetQualityLevel(level);
        Start(GameState.SettingsMenu);
        Assert.Equal((level, level == 1), (Settings.GraphicsButtonGroup.Value, Settings.GraphicsHighIndicator.gameObject.activeSelf));
        // Clicking the opposite button flips the group value to 1 - level; for level 1 that means
        // Low, so its indicator turns on.
        Click(level == 0 ? Settings.GraphicsHighButton : Settings.GraphicsLowButton);
        Assert.Equal((1 - level, level == 1), (Settings.GraphicsButtonGroup.Value, Settings.GraphicsLowIndicator.gameObject.activeSelf));
    }

    [Fact]
    public void TutorialStartsAGameWithTheFieldsText()
    {
        var field = Find("Tutorial/TutorialNewGameView/NameInputField").GetComponent<InputField>();
        var first = field.text;
        Assert.NotEmpty(first);
        Run("click Tutorial/TutorialNewGameView/RandomizeButton");
        Start(GameState.Play);
        // Randomizing must change the name, and the new game takes the field's current text.
        Assert.NotEqual(first, field.text);
        Assert.Equal((field.text, true), (game.Game.Model.Name, game.Game.gameObject.activeSelf));
    }

    [Fact]
    public void UpgradeScreenRewardsAdvertsOpensTheStoreAndPrompts()
    {
        game.Panels.ScreenManager.Show(Upgrade.gameObject);
        // The advert reward is expected to raise the planet limit to 11, checked at the end.
        Click(Upgrade.AdvertButton);
        Click(Upgrade.FullVersionButton);
        Assert.Equal(Upgrade.GooglePlayStoreLink, Application.LastOpenedURL);
        // With IsAmazon set, the full-version button opens the Amazon link instead.
        Upgrade.IsAmazon = true;
        Click(Upgrade.FullVersionButton);
        Upgrade.ShowPrompt();
        Wait(0.25f);
        // Calling ShowPrompt again while it is shown leaves it inactive.
        Upgrade.ShowPrompt();
        Assert.False(Upgrade.Prompt.gameObject.activeSelf);
        Wait(0.25f);
        Click(Upgrade.BackButton);
        Assert.Equal((11, Upgrade.AmazonStoreLink, 0.5f, false), (game.Game.BodyController.PlanetLimit, Application.LastOpenedURL, Alpha(Upgrade.Prompt), Upgrade.gameObject.activeSelf));
    }

    [Fact]
    public void LaunchedBodiesUnlockAchievementsOutsideTheTutorial()
    {
        var notification = game.Game.HeadsUpDisplay.HeadsUpDisplayView.NotificationsView;
        var star = Place(SimpleBody.BodyType.Star);
        // While the tutorial is active, launching a star shows no notification.
        game.Achievements.CheckOnLaunchAchievments(star);
        Assert.False(notification.gameObject.activeSelf);
        game.Tutorial.SetActive(false);
        game.Achievements.CheckOnLaunchAchievments(star);
        Assert.Equal(("Let There Be Light", game.Resources.Sprites.AchievementSprites[0]), (notification.TitleText.text, notification.Icon.sprite));
        Wait(5.1f);
        Assert.False(notification.gameObject.activeSelf);
        // i % 2 alternates the type between 1 and 2, giving four bodies of each.
        for (int i = 0; i < 8; i++)
        {
            game.Achievements.CheckOnLaunchAchievments(Place((SimpleBody.BodyType)(1 + i % 2)));
        }
        Assert.Equal("There's No Place Like Home", notification.TitleText.text);
    }

    /// <summary>
    /// Creates a bare object with only a SimpleBody, parented to the universe so achievement checks
    /// can find it.
    /// </summary>
    private SimpleBody Place(SimpleBody.BodyType type)
    {
        var body = new GameObject("Body").AddComponent<SimpleBody>();
        body.Type = type;
        body.transform.parent = game.Game.Universe;
        return body;
    }
}
