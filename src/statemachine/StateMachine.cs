using System.Collections.Generic;
using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.statemachine
{
    public class StateMachine : MonoBehaviour
    {
        /// <summary>
        /// One per state, in GameState's order.
        /// </summary>
        public GameObject[] StatePanels;
        public GameState CurrentState;
        private readonly Stack<GameState> previousStates = new Stack<GameState>();

        public void TransitionToState(GameState state)
        {
            previousStates.Push(CurrentState);
            ChangeState(state);
        }

        public void TransitionBack()
        {
            if (previousStates.Count > 0)
            {
                ChangeState(previousStates.Pop());
            }
        }

        /// <summary>
        /// Play resumes time and every other state pauses it; Play and MainMenu forget the way back.
        /// </summary>
        private void ChangeState(GameState state)
        {
            var bootstrap = Bootstrap.GetInstance();
            StatePanels[(int)CurrentState].SetActive(false);
            if (CurrentState == GameState.PauseMenu)
            {
                bootstrap.Panels.PauseMenuView.OnExit();
            }
            CurrentState = state;
            StatePanels[(int)state].SetActive(true);
            if (state == GameState.PauseMenu)
            {
                bootstrap.Panels.PauseMenuView.OnEnter();
            }
            if (state == GameState.Play)
            {
                bootstrap.Game.Physics.ResumeSavedTimeSpeed();
                previousStates.Clear();
            }
            else
            {
                Time.timeScale = 0;
            }
            if (state == GameState.MainMenu)
            {
                bootstrap.Game.gameObject.SetActive(false);
                previousStates.Clear();
            }
        }
    }
}
