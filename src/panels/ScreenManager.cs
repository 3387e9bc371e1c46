using System.Collections.Generic;
using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.panels
{
    public class ScreenManager : MonoBehaviour
    {
        private readonly Stack<GameObject> screens = new Stack<GameObject>();

        public void Show(GameObject screen)
        {
            Time.timeScale = 0;
            screen.SetActive(true);
            screens.Push(screen);
        }

        public void Back()
        {
            if (screens.Count > 0)
            {
                screens.Pop().SetActive(false);
            }
        }
    }
}
