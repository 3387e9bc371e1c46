/*
 * Lets a new player name their galaxy, starting from a generated name, and starts a game with that
 * name.
 */
using UnityEngine;
using UnityEngine.UI;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class TutorialNewGameView : MonoBehaviour
    {
        public InputField NameInputField;
        public Button RandomizeButton;
        public Button ConfrimButton;
        void Awake()
        {
            RandomizeButton.onClick.AddListener(OnRandomizeButtonClick);
            // Called once in Awake so the field starts filled with a generated name.
            OnRandomizeButtonClick();

            ConfrimButton.onClick.AddListener(() =>
            {


                // Whatever text is in the field, empty included, becomes the name of the new
                // GameModel.
                Bootstrap.GetInstance().Game.LoadGame(new GameModel(NameInputField.text));
            });
        }

        public void OnRandomizeButtonClick()
        {
            NameInputField.text = NameGenerator.GenerateGalaxyName();
        }
    }
}
