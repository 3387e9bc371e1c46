/*
 * Hides the settings window and dimmer while the pointer is held on this control and brings them
 * back on release. Both handlers do nothing when the game object is inactive. Otherwise they run
 * the same steps with opposite targets: exit the dimmer and fade to alpha 0 on press, enter the
 * dimmer and fade to alpha 1 on release.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
namespace uk.co.brirodex.pocketuniverse.panels
{
    public class VisibilitySlider : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {

        public void OnPointerUp(PointerEventData eventData)
        {

            var bootstrap = Bootstrap.GetInstance();
            if (!bootstrap.Game.gameObject.activeSelf)
            {
                return;
            }
            // Completing every running tween first means a quick press and release starts each
            // fade from a finished state, not from a half-done one.
            DOTween.CompleteAll(true);
            bootstrap.Panels.Dimmer.AnimateEnter();
            // SetUpdate(true) runs the 0.5s fade on unscaled time, so it plays regardless of
            // Time.timeScale.
            bootstrap.Panels.SettingsMenuView.SettingsWindowCanvasGroup.DOFade(1, 0.5f).SetUpdate(true).Play();
        }
        public void OnPointerDown(PointerEventData eventData)
        {

            var bootstrap = Bootstrap.GetInstance();
            if (!bootstrap.Game.gameObject.activeSelf)
            {
                return;
            }
            DOTween.CompleteAll(true);
            bootstrap.Panels.Dimmer.AnimateExit();
            bootstrap.Panels.SettingsMenuView.SettingsWindowCanvasGroup.DOFade(0, 0.5f).SetUpdate(true).Play();
        }

     }
}
