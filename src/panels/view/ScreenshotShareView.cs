/*
 * Shows a screenshot preview whose width matches the image's aspect ratio and lets the player
 * share it or cancel. Initialize stores the texture that both button handlers read, so it has to
 * run before either button is used.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using uk.co.brirodex.pocketuniverse.statemachine;
using uk.co.brirodex.pocketuniverse.game;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class ScreenshotShareView : MonoBehaviour
    {
        public RectTransform Window;
        public RawImage PreviewImage;
        public Button ShareButton;
        public Button CancelButtton;

        private Texture2D screenshot;

        void Awake()
        {
            ShareButton.onClick.AddListener(() =>
            {
                // Sharing leaves the view open and keeps the texture, while cancel destroys it.
                SocialSharer.Share("My Pocket Universe", "http://www.stargame.example", screenshot); 
            });
            CancelButtton.onClick.AddListener(CloseAndDestroyScreenshot);
        }

        public void Initialize(Texture2D screenshot)
        {
            this.screenshot = screenshot;
            PreviewImage.texture = screenshot;
            ResizeWindow();
        }

        private void CloseAndDestroyScreenshot()
        {
            // The texture is destroyed before going back, so the preview must not be used after
            // cancel.
            Destroy(screenshot);
            Bootstrap.GetInstance().Panels.ScreenManager.Back();
            Bootstrap.GetInstance().Game.Physics.ResumeSavedTimeSpeed();
        }
        private void ResizeWindow()
        {
            // Keeps the window's height and derives its width from the image. For example, a
            // 1920x1080 shot in a 500-high window gives an aspect of about 1.778, a width of about
            // 889, and x offsets of about -444 and +444 around the anchors.
            float aspect = (float)screenshot.width / screenshot.height;
            float scaleWidth =Window.rect.height * aspect;
            
            Window.offsetMax = new Vector2(scaleWidth * 0.5f, Window.offsetMax.y);
            Window.offsetMin = new Vector2(-scaleWidth * 0.5f, Window.offsetMin.y);
        }
    }
}
