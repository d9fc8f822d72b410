using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    /// <summary>
    /// The weather switch. The weather components run their Update only while an instance
    /// exists and its toggle is on.
    /// </summary>
    [DisallowMultipleComponent]
    public class WeatherSystem : MonoBehaviour
    {
        public static WeatherSystem instance;

        public bool toggle = true;

        void Awake()
        {
            instance = this;
        }
    }
}
