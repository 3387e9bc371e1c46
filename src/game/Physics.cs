using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.game
{
    public class Physics : MonoBehaviour
    {
        public float SavedTimeSpeed = 1;

        public void ResumeSavedTimeSpeed()
        {
            Time.timeScale = SavedTimeSpeed;
        }
    }
}
