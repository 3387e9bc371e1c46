using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class NotificationsView : MonoBehaviour
    {
        public Text TitleText;
        public Text DescriptionText;
        public Image Icon;

        public void PostAchievement(string title, string description, bool autoHide, float duration, Sprite sprite)
        {
            TitleText.text = title;
            DescriptionText.text = description;
            Icon.sprite = sprite;
            gameObject.SetActive(true);
            if (autoHide)
            {
                DOTween.Sequence().SetUpdate(true).AppendInterval(duration).OnComplete(() => gameObject.SetActive(false)).Play();
            }
        }
    }
}
