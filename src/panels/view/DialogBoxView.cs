using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class DialogBoxView : MonoBehaviour
    {
        public Text TitleText;
        public Text MessageText;
        public Button FirstButton;
        public Button SecondButton;
        public Text FirstButtonText;
        public Text SecondButtonText;

        public void ShowTwoButtonDialog(UnityAction first, UnityAction second, string title, string message, string firstText, string secondText)
        {
            TitleText.text = title;
            MessageText.text = message;
            SetUpButton(FirstButton, FirstButtonText, firstText, first);
            SetUpButton(SecondButton, SecondButtonText, secondText, second);
            gameObject.SetActive(true);
        }

        public void ShowYesNoDialog(UnityAction yes, string title, string message)
        {
            ShowTwoButtonDialog(yes, () => { }, title, message, "Yes", "No");
        }

        public void ShowOkayDialog(UnityAction okay, string title, string message)
        {
            ShowTwoButtonDialog(okay, null, title, message, "Okay", null);
        }

        /// <summary>
        /// A click hides the dialog, then runs the action, which may show the next dialog.
        /// </summary>
        private void SetUpButton(Button button, Text label, string text, UnityAction action)
        {
            button.gameObject.SetActive(action != null);
            label.text = text;
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() =>
            {
                gameObject.SetActive(false);
                action();
            });
        }
    }
}
