using UnityEngine;
using uk.co.brirodex.pocketuniverse.panels.view;
namespace uk.co.brirodex.pocketuniverse
{
    public class RateMyApp : MonoBehaviour
    {
        private const string RatedKey = "RatedApp";
        public UpgradeScreenView UpgradeScreenView;

        public bool HasRatedApp()
        {
            return PlayerPrefs.GetInt(RatedKey) == 1;
        }

        public void Show(bool askFirst)
        {
            if (askFirst)
            {
                Bootstrap.GetInstance().Panels.DialogBoxView.ShowYesNoDialog(Rate, "Rate the game", "Would you like to rate the game?");
            }
            else
            {
                Rate();
            }
        }
        private void Rate()
        {
            PlayerPrefs.SetInt(RatedKey, 1);
            Application.OpenURL(UpgradeScreenView.GooglePlayStoreLink);
        }
    }
}
