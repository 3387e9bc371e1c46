using System;
using UnityEngine;
using uk.co.brirodex.pocketuniverse.game.bodies;
namespace uk.co.brirodex.pocketuniverse.game
{
    public class Journal : MonoBehaviour
    {
        public int[] CountBodies()
        {
            var counts = new int[Enum.GetValues(typeof(SimpleBody.BodyType)).Length];
            foreach (Transform child in Bootstrap.GetInstance().Game.Universe)
            {
                var body = child.GetComponent<SimpleBody>();
                if (body != null)
                {
                    counts[(int)body.Type]++;
                }
            }
            return counts;
        }
    }
}
