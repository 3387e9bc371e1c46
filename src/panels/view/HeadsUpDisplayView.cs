using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.panels.view
{
    public class HeadsUpDisplayView : MonoBehaviour
    {
        public NotificationsView NotificationsView;
    }
}
