using UnityEngine;
using uk.co.brirodex.pocketuniverse.panels.view;
namespace uk.co.brirodex.pocketuniverse.game
{
    public class HeadsUpDisplay : MonoBehaviour
    {
        public HeadsUpDisplayView HeadsUpDisplayView;
    }
}
