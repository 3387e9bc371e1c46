using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.game.bodies
{
    public class SimpleBody : MonoBehaviour
    {
        public enum BodyType
        {
            Star,
            GasGiant,
            Planet
        }

        public BodyType Type;
    }
}
