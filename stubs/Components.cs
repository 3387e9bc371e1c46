// Small working replacement for the uk.co.lorririo components: achievements and settings.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace uk.co.lorririo.components.achievements
{
    public class Achievement(object key, string name, string description, Sprite sprite, UnityAction<Achievement> callback)
    {
        public object Key => key;
        public string Name => name;
        public string Description => description;
        public Sprite Sprite => sprite;
        public bool IsComplete { get; internal set; }
        internal UnityAction<Achievement> Callback => callback;
    }

    public abstract class AchievementsManager : MonoBehaviour
    {
        protected List<Achievement> achievements = new List<Achievement>();

        private void Awake()
        {
            RegisterAchievements();
        }
        public abstract void RegisterAchievements();
        public void RegisterAchievement(Achievement achievement)
        {
            achievement.IsComplete = PlayerPrefs.GetInt("Achievement." + achievement.Key) == 1;
            achievements.Add(achievement);
        }
        public Achievement GetAchievement(object key) => achievements.Find(a => a.Key.Equals(key));

        public virtual void TriggerAchievement(object key, bool complete = true)
        {
            var achievement = GetAchievement(key);
            bool unlocked = complete && !achievement.IsComplete;
            achievement.IsComplete = complete;
            PlayerPrefs.SetInt("Achievement." + key, complete ? 1 : 0);
            if (unlocked)
            {
                achievement.Callback(achievement);
            }
        }
    }
}
namespace uk.co.lorririo.components.settingsmanager
{
    /// <summary>
    /// Stores the active controls under it by name; a control with nothing stored is left as it is.
    /// </summary>
    public class SettingsManager : MonoBehaviour
    {
        public void Save()
        {
            foreach (var slider in GetComponentsInChildren<Slider>())
            {
                PlayerPrefs.SetFloat(slider.name, slider.value);
            }
            foreach (var toggle in GetComponentsInChildren<Switch>())
            {
                PlayerPrefs.SetInt(toggle.name, toggle.IsOn ? 1 : 0);
            }
            foreach (var group in GetComponentsInChildren<IntegerButtonGroup>())
            {
                PlayerPrefs.SetInt(group.name, group.Value);
            }
        }

        public void Load()
        {
            foreach (var slider in GetComponentsInChildren<Slider>())
            {
                slider.value = PlayerPrefs.GetFloat(slider.name, slider.value);
            }
            foreach (var toggle in GetComponentsInChildren<Switch>())
            {
                toggle.IsOn = PlayerPrefs.GetInt(toggle.name, toggle.IsOn ? 1 : 0) == 1;
            }
            foreach (var group in GetComponentsInChildren<IntegerButtonGroup>())
            {
                group.Value = PlayerPrefs.GetInt(group.name, group.Value);
            }
        }
    }

    public class Switch : MonoBehaviour
    {
        public bool IsOn;
    }

    public class IntegerButtonGroup : MonoBehaviour
    {
        public int Value;
    }

    public class TabbedPanel : MonoBehaviour
    {
        public RectTransform[] Panels;
        public int ActiveIndex;

        public void ShowPanel(int index)
        {
            for (int i = 0; i < Panels.Length; i++)
            {
                Panels[i].gameObject.SetActive(i == index);
            }
            ActiveIndex = index;
        }
    }
}
