using UnityEngine;
using uk.co.brirodex.pocketuniverse.statemachine;
namespace uk.co.brirodex.pocketuniverse.game
{
    public class Game : MonoBehaviour
    {
        public Transform Universe;
        public Physics Physics;
        public BodyController BodyController;
        public HeadsUpDisplay HeadsUpDisplay;
        public Journal Journal;
        public GameModel Model;

        /// <summary>
        /// Destroys every body in the universe; the game then differs from its save.
        /// </summary>
        public void ClearUniverse()
        {
            foreach (Transform body in Universe)
            {
                Destroy(body.gameObject);
            }
            Bootstrap.GetInstance().IO.IsUpToDate = false;
        }

        public void LoadGame(GameModel model)
        {
            Model = model;
            ClearUniverse();
            gameObject.SetActive(true);
            Bootstrap.GetInstance().IO.IsUpToDate = true;
            Bootstrap.GetInstance().StateMachine.TransitionToState(GameState.Play);
        }

        public void ResetProgress()
        {
            Bootstrap.GetInstance().Achievements.Reset();
        }
    }
}
