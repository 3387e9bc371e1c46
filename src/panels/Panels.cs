using UnityEngine;
using uk.co.brirodex.pocketuniverse.panels.view;
namespace uk.co.brirodex.pocketuniverse.panels
{
    public class Panels : MonoBehaviour
    {
        public Dimmer Dimmer;
        public SettingsMenuView SettingsMenuView;
        public PauseMenuView PauseMenuView;
        public DialogBoxView DialogBoxView;
        public CanvasGroup ScreenFlash;
        public ScreenManager ScreenManager;
    }
}
