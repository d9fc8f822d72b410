/*
 * Fills Unity's global LightmapSettings.lightmaps from the texture lists of LightmapSave
 * components. Each LightmapSave is told, through ShowLightmap, the offset where its own entries
 * start. LoadLightmap concatenates a list of savers and replaces the whole array. LoadLightmapEx
 * appends to a static cache keyed by string, so it needs ClearLightmapLoad to run first.
 * LoadLightmapByRepeatObject stores one set of textures per object name. The two serializable
 * classes hold a renderer's lightmap index and scale/offset and the three textures of a lightmap
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

//加载光照图
namespace RENVEVIK
{
    [SLua.CustomLuaClass]
    public class LightmapLoad
    {
        public static void LoadLightmap(List<LightmapSave> Loaders)
        {
            // Clearing first means a null list or zero entries leaves the global array null.
            ClearLightmap();

            if (Loaders == null)
                return;
            int MaxCount = 0;
            for (int index = 0; index < Loaders.Count; index++)
            {
                // Example: savers with 2 and 3 entries give MaxCount 5; a null textureData counts
                // as 0.
                MaxCount += Loaders[index].textureData != null ? Loaders[index].textureData.Count : 0;
            }
            if (0 < MaxCount)
            {
                LightmapData[] lightmaps = new LightmapData[MaxCount];
                int j = 0;
                for (int i = 0; i < Loaders.Count; i++)
                {
                    LightmapSave itemLoader = Loaders[i];
                    // Called with the saver's start offset before its entries are added, so with 2
                    // and 3 entries the offsets are 0 and 2; savers with null textureData still
                    // receive the current offset.
                    itemLoader.ShowLightmap(j);
                    List<LightmapTextureData> textureData = itemLoader.textureData;
                    if (null != textureData)
                    {
                        for (int mapIndex = 0; mapIndex < textureData.Count; mapIndex++)
                        {
                            lightmaps[j] = new LightmapData();
                            lightmaps[j].lightmapDir = textureData[mapIndex].lightmapDir;
                            lightmaps[j].lightmapColor = textureData[mapIndex].lightmapColor;
                            lightmaps[j].shadowMask = textureData[mapIndex].shadowMask;
                            j++;
                        }
                    }
                }
                LightmapSettings.lightmaps = lightmaps;
            }
            else
            {
                LightmapSettings.lightmaps = null;
            }
        }

        /// <summary>
        /// All entries added by LoadLightmapEx, in order; both fields stay null until
        /// ClearLightmapLoad, and LoadLightmapEx does nothing until then.
        /// </summary>
        private static List<LightmapData> g_LightmapData;
        /// <summary>
        /// Maps a key to the offset of its first entry in g_LightmapData.
        /// </summary>
        private static Dictionary<string, int> g_SceneName2LightmapIndex;

        public static void ClearLightmapLoad()
        {
            // Resets only the cache; LightmapSettings.lightmaps keeps whatever array it had until
            // the next LoadLightmapEx.
            g_LightmapData = new List<LightmapData>();
            g_SceneName2LightmapIndex = new Dictionary<string, int>();
        }

        public static void LoadLightmapEx(GameObject gameObj, string strLightmapKey) 
        {
            if (g_SceneName2LightmapIndex == null || g_LightmapData == null || gameObj == null || strLightmapKey == null)
            {
                return;
            }
            // A known key reuses its stored offset without adding textures or republishing the
            // array.
            if (g_SceneName2LightmapIndex.ContainsKey(strLightmapKey))
            {
                int index = -1;
                g_SceneName2LightmapIndex.TryGetValue(strLightmapKey, out index);
                if (-1 != index)
                {
                    LightmapSave itemLoader = gameObj.GetComponent<LightmapSave>();
                    if (null != itemLoader)
                    {
                        itemLoader.ShowLightmap(index);
                    }
                }
            }
            else
            {
                // A key whose object has no LightmapSave or null textureData is not registered, so
                // a later call with that key tries again.
                LightmapSave itemLoader = gameObj.GetComponent<LightmapSave>();
                if (null != itemLoader)
                {
                    List<LightmapTextureData> textureData = itemLoader.textureData;
                    if (null != textureData)
                    {
                        // Example: a first key with 2 entries gets offset 0 and a second with 3
                        // gets offset 2, giving 5 entries; a key with an empty list is recorded at
                        // the current count.
                        int index = g_LightmapData.Count;
                        g_SceneName2LightmapIndex.Add(strLightmapKey, index);
                        for (int mapIndex = 0; mapIndex < textureData.Count; mapIndex++)
                        {
                            LightmapData lightmaps = new LightmapData();
                            lightmaps.lightmapDir = textureData[mapIndex].lightmapDir;
                            lightmaps.lightmapColor = textureData[mapIndex].lightmapColor;
                            lightmaps.shadowMask = textureData[mapIndex].shadowMask;
                            g_LightmapData.Add(lightmaps);
                        }
                        // The whole array is republished on each new key because Unity's lightmaps
                        // are set as one array.
                        LightmapSettings.lightmaps = g_LightmapData.ToArray();
                        itemLoader.ShowLightmap(index);
                    }
                }
            }
        }
        public static void LoadLightmapByRepeatObject(List<GameObject> Objects)
        {
            if (Objects == null)
            {
                return;
            }
            // Objects sharing a name share textures. Only the first object with each name that
            // has a LightmapSave contributes entries.
            Dictionary<string, GameObject> keyNames = new Dictionary<string, GameObject>();
            for (int i = 0; i < Objects.Count; i++)
            {
                string keyName = Objects[i].name;
                if (keyNames.ContainsKey(keyName) == false && Objects[i].GetComponent<LightmapSave>() != null)
                {
                    keyNames.Add(keyName, Objects[i]);
                }
            }
            // Only one object per name is counted, so repeated objects do not duplicate textures.
            int MaxCount = 0;
            foreach (KeyValuePair<string, GameObject> pair in keyNames)
            {
                GameObject item = pair.Value;
                LightmapSave itemLoader = item.GetComponent<LightmapSave>();
                if (null != itemLoader)
                {
                    MaxCount += itemLoader.textureData != null ? itemLoader.textureData.Count : 0;
                }
            }
            Dictionary<string, int> keyNameIndexs = new Dictionary<string, int>();
            if (0 < MaxCount)
            {
                LightmapData[] lightmaps = new LightmapData[MaxCount];
                int index = 0;
                foreach (KeyValuePair<string, GameObject> pair in keyNames)
                {
                    GameObject item = pair.Value;
                    LightmapSave itemLoader = item.GetComponent<LightmapSave>();
                    if (null != itemLoader)
                    {
                        // A component's name is its GameObject's name, so this key matches the
                        // keys in keyNames.
                        keyNameIndexs.Add(itemLoader.name, index);
                        List<LightmapTextureData> textureData = itemLoader.textureData;
                        if (null != textureData)
                        {
                            for (int mapIndex = 0; mapIndex < textureData.Count; mapIndex++)
                            {
                                lightmaps[index] = new LightmapData();
                                lightmaps[index].lightmapDir = textureData[mapIndex].lightmapDir;
                                lightmaps[index].lightmapColor = textureData[mapIndex].lightmapColor;
                                lightmaps[index].shadowMask = textureData[mapIndex].shadowMask;
                                index++;
                            }
                        }
                    }
                }
                LightmapSettings.lightmaps = lightmaps;
            }
            else
            {
                // With no entries, the array is null and no ShowLightmap call is made.
                LightmapSettings.lightmaps = null;
                return;
            }
            // Every object with a LightmapSave had its name recorded in the first pass, so the
            // lookup below always finds a key.
            for (int i = 0; i < Objects.Count; i++)
            {
                GameObject item = Objects[i];
                LightmapSave itemLoader = item.GetComponent<LightmapSave>();
                if (null != itemLoader)
                {
                    // Every object, including name duplicates, uses the offset of the first object
                    // with its name and a LightmapSave.
                    itemLoader.ShowLightmap(keyNameIndexs[itemLoader.name]);
                }
            }
        }
        [ContextMenu("Clear Lightmap")]
        public static void ClearLightmap()
        {
            // Empties the scene's lightmap array; the cache kept by LoadLightmapEx is left as it
            // is.
            LightmapSettings.lightmaps = null;
        }
    }
    /// <summary>
    /// 场景接受阴影对象类
    /// </summary>
    [System.Serializable]
    public class LightmapRendererData
    {
        public Renderer renderer;
        public int lightmapIndex;
        public Vector4 lightmapScaleOffset;
        /// <summary>
        /// Records the renderer's current index and scale/offset at construction; a null renderer
        /// throws here.
        /// </summary>
        public LightmapRendererData(Renderer RendererObj)
        {
            this.renderer = RendererObj;
            this.lightmapIndex = RendererObj.lightmapIndex;
            this.lightmapScaleOffset = RendererObj.lightmapScaleOffset;
        }
    }
    /// <summary>
    /// 光照图数据
    /// </summary>
    [System.Serializable]
    public class LightmapTextureData
    {
        public Texture2D lightmapDir;
        public Texture2D lightmapColor;
        public Texture2D shadowMask;
        /// <summary>
        /// Copies the three texture references so they can later be turned back into LightmapData
        /// by the loaders above.
        /// </summary>
        public LightmapTextureData(LightmapData Data)
        {
            lightmapDir = Data.lightmapDir;
            lightmapColor = Data.lightmapColor;
            shadowMask = Data.shadowMask;
        }
    }
}
