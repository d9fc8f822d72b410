/*
 * An empty MonoBehaviour in the WeatherSystem namespace; it declares no members.
 */
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    public class DirectionHelper : MonoBehaviour
    {

    }
}
