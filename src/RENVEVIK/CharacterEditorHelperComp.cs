/*
 * Data-only component holding a no-draw flag, a distance and a colour.
 */
using UnityEngine;

namespace RENVEVIK
{
    public class CharacterEditorHelperComp : MonoBehaviour
    {
        public bool noDraw;
        public float distance = 1;
        public Color color = Color.green;
    }
}
