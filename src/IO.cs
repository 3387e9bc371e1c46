using System.IO;
using UnityEngine;
namespace uk.co.brirodex.pocketuniverse
{
    public class IO : MonoBehaviour
    {
        public bool IsUpToDate = true;

        /// <summary>
        /// Writes the game's model to save.json; returns false, changing nothing, where that fails.
        /// </summary>
        public bool Save()
        {
            try
            {
                File.WriteAllText(Path.Combine(Application.persistentDataPath, "save.json"), JsonUtility.ToJson(Bootstrap.GetInstance().Game.Model));
            }
            catch
            {
                return false;
            }
            IsUpToDate = true;
            return true;
        }
    }
}
