using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.game
{
    public class BodyController : MonoBehaviour
    {
        public int PlanetLimit = 10;
    }
}
