/*
 * Extension methods that switch the GameObjects in a list, or those owning listed Images, on or
 * off in one call. Each method returns the same list it was given, so calls can be chained.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Tayx.Graphy.Utils
{
    public static class G_ExtensionMethods
    {
#region List Extensions (GameObject)
        public static List<GameObject> SetAllActive(this List<GameObject> gameObjects, bool active)
        {
            foreach (GameObject gameObject in gameObjects)
            {
                gameObject.SetActive(active);
            }

            return gameObjects;
        }
#endregion List Extensions (Game Object)

#region List Extensions (Image)
        /// <summary>
        /// Only the element at index active is enabled and all others are disabled, so an index
        /// outside the list (for example -1) disables every element.
        /// </summary>
        public static List<Image> SetOneActive(this List<Image> images, int active)
        {
            for (int i = 0; i < images.Count; i++)
            {
                images[i].gameObject.SetActive(i == active);
            }

            return images;
        }

        /// <summary>
        /// Acts on each Image's GameObject rather than the Image component, so any siblings on that
        /// object are hidden as well.
        /// </summary>
        public static List<Image> SetAllActive(this List<Image> images, bool active)
        {
            foreach (Image image in images)
            {
                image.gameObject.SetActive(active);
            }

            return images;
        }
#endregion List Extensions (Image)
    }
}
