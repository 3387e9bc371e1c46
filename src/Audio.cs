using UnityEngine;
namespace uk.co.brirodex.pocketuniverse
{
    public class Audio : MonoBehaviour
    {
        public AudioSource Restart;
    }
}
