/*
 * Binds the settings panel's controls. Accept saves the settings and cancel reloads the stored
 * ones, and both return to the previous state at the end of the frame. The graphics choice is held
 * in GraphicsButtonGroup.Value as 0 for low or 1 for high, with the indicators matching, and Awake
 * seeds it from the current quality level. Every tab is switched on around save and load, then
 * only the active tab is shown again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using uk.co.brirodex.pocketuniverse.statemachine;
using uk.co.lorririo.components.settingsmanager;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class SettingsMenuView : MonoBehaviour
    {
        public Slider MusicVolumeSlider;
        public Slider SoundFXVolumeSlider;
        public Slider SensitivitySlider;
        public IntegerButtonGroup GraphicsButtonGroup;
        public Button GraphicsHighButton;
        public Button GraphicsLowButton;
        public Image GraphicsHighIndicator;
        public Image GraphicsLowIndicator;
        public Switch VibrationEnabledSwitch;
        public Switch AutoSaveEnabledSwitch;
        public Switch GridEnabledSwitch;
        public Switch TrailsEnabledSwitch;
        public Switch HeatEnabledSwitch;
        public Switch LabelsEnabledSwitch;
        public Slider PlanetSizeSlider;
        public Button CancelButton;
        public Button AcceptButton;
        public TabbedPanel TabbedPanel;
        public Button RateButton;
        public Button ResetProgressButton;
        public CanvasGroup SettingsWindowCanvasGroup;
        public CanvasGroup VisibilitySliderCanvasGroup;
        void Awake()
        {
            AcceptButton.onClick.AddListener(Save);
            CancelButton.onClick.AddListener(Cancel);
            RateButton.onClick.AddListener(() => {
                Bootstrap.GetInstance().RateMyApp.Show(false);
            });
            ResetProgressButton.onClick.AddListener(() =>
            {
                // ResetProgress is passed to the yes/no dialog as its callback rather than called
                // directly.
                Bootstrap.GetInstance().Panels.DialogBoxView.ShowYesNoDialog(() => { Bootstrap.GetInstance().Game.ResetProgress(); }, "Are you sure?", "This will delete all of your progress and is irreversable. Are you sure?");

            });
            GraphicsLowButton.onClick.AddListener(() =>
            {
                GraphicsButtonGroup.Value = 0;
                GraphicsHighIndicator.gameObject.SetActive(false);
                GraphicsLowIndicator.gameObject.SetActive(true);
            });
            GraphicsHighButton.onClick.AddListener(() => 
            {
                GraphicsButtonGroup.Value = 1;
                GraphicsHighIndicator.gameObject.SetActive(true);
                GraphicsLowIndicator.gameObject.SetActive(false);
            });
            // Invoking the click handlers reuses them to set Value and the indicators. Quality
            // level 0 maps to low and any other level to high, so level 3 shows high.
            if (QualitySettings.GetQualityLevel() == 0)
            {
                GraphicsLowButton.onClick.Invoke();
            }
            else
            {
                
                 GraphicsHighButton.onClick.Invoke();
            }
        }

        public void Save()
        {
            // Settings.Save runs while every tab is active. Afterwards all tabs are deactivated
            // and only the ActiveIndex tab is shown again.
            EnableAllTabs();
            Bootstrap.GetInstance().Settings.Save();
            DisableAllTabs();
            // The back transition is deferred through the coroutine instead of happening inside
            // the click handler.
            StartCoroutine(BackScreenAfterFrame());
        }
        public void Cancel()
        {
            EnableAllTabs();
            Bootstrap.GetInstance().Settings.Load();
            DisableAllTabs();
            StartCoroutine(BackScreenAfterFrame());
        }

        /// <summary>
        /// Yields until the end of the current frame, then calls TransitionBack once.
        /// </summary>
        private IEnumerator BackScreenAfterFrame()
        {
            yield return new WaitForEndOfFrame();
            Bootstrap.GetInstance().StateMachine.TransitionBack();
        }
        private void EnableAllTabs()
        {
            foreach (RectTransform panel in TabbedPanel.Panels)
            {
                panel.gameObject.SetActive(true);
            }
        }
        private void DisableAllTabs()
        {
            foreach (RectTransform panel in TabbedPanel.Panels)
            {
                panel.gameObject.SetActive(false);
            }
            // Re-shows the tab that was open, so the same tab is visible after save or cancel.
            TabbedPanel.ShowPanel(TabbedPanel.ActiveIndex);
        }
    }
}
