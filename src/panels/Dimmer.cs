using DG.Tweening;
using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.panels
{
    public class Dimmer : MonoBehaviour
    {
        public CanvasGroup CanvasGroup;

        public void AnimateEnter()
        {
            gameObject.SetActive(true);
            CanvasGroup.DOFade(1, 0.5f).SetUpdate(true).Play();
        }

        public void AnimateExit()
        {
            CanvasGroup.DOFade(0, 0.5f).SetUpdate(true).OnComplete(() => gameObject.SetActive(false)).Play();
        }
    }
}
