using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using uk.co.brirodex.pocketuniverse;
using uk.co.brirodex.pocketuniverse.panels;
using uk.co.brirodex.pocketuniverse.panels.view;
using uk.co.lorririo.components.settingsmanager;
namespace example
{
    /// <summary>
    /// Builds the game's scene inactive, then activates it so that Awake runs as in Unity.
    /// </summary>
    public static class Scene
    {
        public static Bootstrap Load()
        {
            var root = new GameObject("Scene");
            root.SetActive(false);
            var bootstrap = root.AddComponent<Bootstrap>();
            var panels = bootstrap.Panels = Add<Panels>(bootstrap, "Panels");
            var settings = panels.SettingsMenuView;
            bootstrap.Settings = settings.gameObject.AddComponent<SettingsManager>();
            Wire(bootstrap);
            var upgrade = bootstrap.RateMyApp.UpgradeScreenView;
            upgrade.transform.parent = panels.transform;
            var share = Add<ScreenshotShareView>(panels, "ScreenshotShareView");
            share.Window.rect.height = 500;
            Add<TutorialNewGameView>(bootstrap.Tutorial.transform, "TutorialNewGameView");
            settings.VisibilitySliderCanvasGroup.gameObject.AddComponent<VisibilitySlider>();
            panels.PauseMenuView.AchievementsButton.gameObject.AddComponent<CanvasGroup>();
            var dialog = panels.DialogBoxView;
            dialog.FirstButtonText.transform.parent = dialog.FirstButton.transform;
            dialog.SecondButtonText.transform.parent = dialog.SecondButton.transform;
            bootstrap.Resources.Sprites.AchievementSprites = Enumerable.Range(0, 10).Select(i => new Sprite()).ToArray();

            var tabs = settings.TabbedPanel;
            tabs.Panels = new[] { "General", "Display", "Graphics" }.Select(name => (RectTransform)Child(tabs, name).transform).ToArray();
            var controls = typeof(SettingsMenuView).GetFields().Select(f => f.GetValue(settings)).Where(c => c is Slider || c is Switch || c is IntegerButtonGroup).ToArray();
            for (int i = 0; i < controls.Length; i++)
            {
                ((Component)controls[i]).transform.parent = tabs.Panels[i % 3];
            }
            tabs.ShowPanel(0);

            var hud = bootstrap.Game.HeadsUpDisplay.HeadsUpDisplayView;
            var states = bootstrap.StateMachine.StatePanels = new[] { Child(bootstrap, "MainMenu"), hud.gameObject, panels.PauseMenuView.gameObject, settings.gameObject, Child(bootstrap, "AchievementsMenu") };
            panels.ScreenFlash.alpha = upgrade.Prompt.alpha = 0;
            foreach (var hidden in new Component[] { bootstrap.Game, dialog, panels.ScreenFlash, upgrade.Prompt, upgrade, share, hud.NotificationsView }.Select(c => c.gameObject).Concat(states.Skip(1)))
            {
                hidden.SetActive(false);
            }
            root.SetActive(true);
            return bootstrap;
        }

        private static GameObject Child(Component parent, string name)
        {
            var child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }

        private static T Add<T>(Component parent, string name) where T : MonoBehaviour
        {
            var behaviour = Child(parent, name).AddComponent<T>();
            Wire(behaviour);
            return behaviour;
        }

        /// <summary>
        /// Fills each empty public GameObject or component field with a child of the field's name.
        /// </summary>
        private static void Wire(MonoBehaviour behaviour)
        {
            foreach (var field in behaviour.GetType().GetFields())
            {
                var type = field.FieldType;
                if (field.GetValue(behaviour) == null && (type == typeof(GameObject) || type.IsSubclassOf(typeof(Component))))
                {
                    var child = Child(behaviour, field.Name);
                    object value = type == typeof(GameObject) ? child : type.IsInstanceOfType(child.transform) ? child.transform : child.AddComponent(type);
                    field.SetValue(behaviour, value);
                    if (value is MonoBehaviour created)
                    {
                        Wire(created);
                    }
                }
            }
        }
    }
}
