using System;
namespace uk.co.brirodex.pocketuniverse
{
    [Serializable]
    public class GameModel
    {
        public string Name;

        public GameModel(string name)
        {
            Name = name;
        }
    }
}
