/*
 * Wires the pause menu's buttons to state machine transitions, saving, and clearing the universe
 * after a confirmation dialog. Awake registers every listener once. OnEnter and OnExit each build
 * an unscaled-time tween sequence that fades the achievements button in or out. Every action
 * reaches the game through Bootstrap.GetInstance().
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using uk.co.brirodex.pocketuniverse.statemachine;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class PauseMenuView : MonoBehaviour
    {
        public Button ResumeButton;
        public Button SettingsButton;
        public Button SaveButton;
        public Button ExitToMenuButton;
        public Button AchievementsButton;
        public Button ClearUniverseButton;
        public Button BackgroundResumeButton;
        private CanvasGroup achievementsButtonCanvasGroup;
        /// <summary>
        /// Fetches the CanvasGroup from AchievementsButton on first use and caches it in the field
        /// below.
        /// </summary>
        private CanvasGroup AchievementsButtonCanvasGroup
        {
            get
            {
                if (achievementsButtonCanvasGroup==null)
                {
                    achievementsButtonCanvasGroup = AchievementsButton.GetComponent<CanvasGroup>();
                }
                return achievementsButtonCanvasGroup;
            }
        }
        private void Awake()
        {
            SettingsButton.onClick.AddListener(OnSettingsButtonClick);
            ResumeButton.onClick.AddListener(OnResumeButtonClick);
            // The background button is a second Resume, so tapping behind the menu also
            // transitions back.
            BackgroundResumeButton.onClick.AddListener(OnResumeButtonClick);
            ExitToMenuButton.onClick.AddListener(OnExitToMenuButtonClick);
            SaveButton.onClick.AddListener(OnSaveButtonClick);
            AchievementsButton.onClick.AddListener(() => 
            {
                Bootstrap.GetInstance().StateMachine.TransitionToState(GameState.AchievementsMenu);
            });
            
            ClearUniverseButton.onClick.AddListener(() => 
            {
                // The clear and its effects are passed to the dialog as its first callback rather
                // than run directly.
                Bootstrap.GetInstance().Panels.DialogBoxView.ShowYesNoDialog(()=>
                {
                    var bootstrap = Bootstrap.GetInstance();
                    bootstrap.Game.ClearUniverse();
                    bootstrap.Audio.Restart.Play();
                     bootstrap.StateMachine.TransitionToState(GameState.Play);
                    // The flash runs on unscaled time: a 0.5s fade in, a 0.5s hold, then a 1s fade
                    // out, 2 seconds in all.
                    var sequence = DOTween.Sequence().SetUpdate(true);
                    // The flash object is switched on before the sequence and switched off again
                    // in the fade-out's OnComplete.
                    bootstrap.Panels.ScreenFlash.gameObject.SetActive(true);
                    var enter = bootstrap.Panels.ScreenFlash.DOFade(1,0.5f).SetUpdate(true);
                    var exit = bootstrap.Panels.ScreenFlash.DOFade(0f, 1).SetUpdate(true);
                    exit.OnComplete(()=>
                    {
                        bootstrap.Panels.ScreenFlash.gameObject.SetActive(false);
                    });
                    sequence.Append(enter);
                    sequence.AppendInterval(0.5f);
                    sequence.Append(exit);
                    sequence.Play();
                }, "Are you sure?", "This will destroy everything in your universe, are you sure?");
            });
        }

        public void OnSettingsButtonClick()
        {
            Bootstrap.GetInstance().StateMachine.TransitionToState(GameState.SettingsMenu);
        }

        public void OnResumeButtonClick()
        {
            Bootstrap.GetInstance().StateMachine.TransitionBack();
        }

        public void OnExitToMenuButtonClick()
        {

            // IO.IsUpToDate decides whether to ask. If there are unsaved changes, both dialog
            // choices end in MainMenu, and only the first saves before leaving.
            if (!Bootstrap.GetInstance().IO.IsUpToDate)
            {
                Bootstrap.GetInstance().Panels.DialogBoxView.ShowTwoButtonDialog(() =>
                {
                    Bootstrap.GetInstance().IO.Save();
                    Bootstrap.GetInstance().StateMachine.TransitionToState(GameState.MainMenu);
                }, () =>
                {
                    Bootstrap.GetInstance().StateMachine.TransitionToState(GameState.MainMenu);
                }, "Save Game?", "Would you like to save your game?", "Yes", "No");
            }
            else
            {
                Bootstrap.GetInstance().StateMachine.TransitionToState(GameState.MainMenu);
            }
        }

        public void OnSaveButtonClick()
        {
            Bootstrap bootstrap = Bootstrap.GetInstance();
            // IO.Save reports success. On success the Okay callback offers the rating prompt if
            // the app has not been rated yet. On failure the callback is empty.
            if (bootstrap.IO.Save())
            {
                bootstrap.Panels.DialogBoxView.ShowOkayDialog(() =>
                {
                    if (!bootstrap.RateMyApp.HasRatedApp())
                    {
                        bootstrap.RateMyApp.Show(true);
                    }
                }, "Saved", "Your game has been saved successfully.");
            }
            else
            {
                bootstrap.Panels.DialogBoxView.ShowOkayDialog(() =>
                {
                }, "Error", "Your game was not saved, please try again.");
            }
        }
         public void OnEnter()
        {
            // Waits 0.5s, then fades the achievements button from alpha 0 to 1 over 0.3s.
            var seq = DOTween.Sequence().SetUpdate(true);
            seq.AppendInterval(0.5f);
            
            // Reading the property here fills the cached field that the fade below uses directly.
            AchievementsButtonCanvasGroup.gameObject.SetActive(true);
            AchievementsButtonCanvasGroup.alpha = 0;

            var fadeIn = achievementsButtonCanvasGroup.DOFade(1, 0.3f).SetUpdate(true);

            seq.Append(fadeIn);

            seq.Play();
        }
        public void OnExit()
        {
            var seq = DOTween.Sequence().SetUpdate(true);

            
            // Forced active at full alpha so the fade-out always starts visible. The sequence's
            // OnComplete deactivates the button after 0.3s.
            AchievementsButtonCanvasGroup.gameObject.SetActive(true);
            AchievementsButtonCanvasGroup.alpha = 1;

            var fadeOut = achievementsButtonCanvasGroup.DOFade(0, 0.3f).SetUpdate(true);

            seq.Append(fadeOut);
            seq.OnComplete(() => { achievementsButtonCanvasGroup.gameObject.SetActive(false); });
            seq.Play();
        }
    }
}
