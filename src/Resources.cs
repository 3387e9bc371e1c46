using System;
using UnityEngine;
namespace uk.co.brirodex.pocketuniverse
{
    public class Resources : MonoBehaviour
    {
        public SpriteSet Sprites = new SpriteSet();

        [Serializable]
        public class SpriteSet
        {
            public Sprite[] AchievementSprites;
        }
    }
}
