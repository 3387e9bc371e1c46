using UnityEngine;
using uk.co.brirodex.pocketuniverse.game;
using uk.co.brirodex.pocketuniverse.panels;
using uk.co.brirodex.pocketuniverse.progress;
using uk.co.brirodex.pocketuniverse.statemachine;
using uk.co.lorririo.components.settingsmanager;
namespace uk.co.brirodex.pocketuniverse
{
    public class Bootstrap : MonoBehaviour
    {
        private static Bootstrap instance;
        public Game Game;
        public Panels Panels;
        public StateMachine StateMachine;
        public Audio Audio;
        public IO IO;
        public RateMyApp RateMyApp;
        public SettingsManager Settings;
        public Resources Resources;
        public AchievementsController Achievements;
        public GameObject Tutorial;

        public static Bootstrap GetInstance()
        {
            return instance;
        }
        private void Awake()
        {
            instance = this;
        }
    }
}
