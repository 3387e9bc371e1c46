/*
 * Runs the upgrade screen. A completed rewarded video raises the planet limit, the full version
 * button opens a store link, and back returns to the previous screen and resumes the saved time
 * speed. ShowPrompt plays a fade in, hold and fade out of the Prompt group, finishing any earlier
 * run first.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class UpgradeScreenView : MonoBehaviour
    {
        public Button BackButton;
        public Button AdvertButton;
        public Button FullVersionButton;
        public bool IsAmazon;
        public CanvasGroup Prompt;
        private Sequence sequence;

        void Awake()
        {

            // The reward arrives through this static event, not from the advert button's call, and
            // the handler adds the amount the event reports.
            ChartboostSDK.Chartboost.didCompleteRewardedVideo += RewardWithAnExtraPlanet;
            BackButton.onClick.AddListener(() =>
            {
                Bootstrap.GetInstance().Panels.ScreenManager.Back();
                Bootstrap.GetInstance().Game.Physics.ResumeSavedTimeSpeed();
            });
            AdvertButton.onClick.AddListener(() =>
            {
                ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);
            });

            FullVersionButton.onClick.AddListener(() =>
            {
                // IsAmazon chooses between the two store link fields.
                if (IsAmazon)
                {
                    Application.OpenURL(AmazonStoreLink);
                }
                else
                {

                    Application.OpenURL(GooglePlayStoreLink);
                }

           });
        }
        private void RewardWithAnExtraPlanet(ChartboostSDK.CBLocation location, int amount)
        {
            // The reported amount is added as is, so an amount of 1 raises a limit of 5 to 6.
            Bootstrap.GetInstance().Game.BodyController.PlanetLimit += amount;
        }
        public void ShowPrompt()
        {
            // A running prompt is completed first, with callbacks, so its OnComplete hides it
            // before the new sequence replaces it.
            if (sequence!=null)
            {
                sequence.Complete(true);
            }
            // 0.5s fade in, 1s hold and 1s fade out on unscaled time. OnStart makes the prompt
            // active at alpha 0 before the first fade.
            sequence = DOTween.Sequence().SetUpdate(true);
            sequence.Append(Prompt.DOFade(1, 0.5f));
            sequence.AppendInterval(1f);
            sequence.Append(Prompt.DOFade(0, 1f));
            sequence.OnStart(() =>
            {
                Prompt.gameObject.SetActive(true);
                Prompt.alpha = 0;
            });

            sequence.OnComplete(() =>
            {
                Prompt.gameObject.SetActive(false);
            });
            sequence.Play();
        }
        /// <summary>
        /// These are public fields, so values set on the component override these defaults.
        /// </summary>
        public string IOSStoreLink = "itms://itunes.apple.com/app/id1214937203";
        public string GooglePlayStoreLink = "market://details?id=uk.co.brirodex.pocketuniverse";
        public string AmazonStoreLink = "amzn://apps/android?p=uk.co.brirodex.pocketuniverse";
        public string WindowsStoreLink = "ms-windows-store://pdp/?productid=9nqqs9qjq4gz";
    }
}
