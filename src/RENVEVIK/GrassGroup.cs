/*
 * Keeps a 32 x 32 texture, bound as "_TrackTex" on this object's material, in which alpha records
 * how hard interact objects press each cell of the grass rectangle and rgb records the direction
 * they moved in. InitTrackTexture must run first to create the texture and the roughness bound.
 * Each Update then asks IsNeedUpdateTrackTexture whether any registered object is near. If so,
 * UpdateTrackTexture stamps every object inside the rectangle and decays all alpha. If not, a
 * dirty texture is cleared once. The object list and the last-position list are static, so all
 * instances share them and match entries by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using zys;

namespace RENVEVIK
{
    //草地
    [SLua.CustomLuaClass]
    public class GrassGroup : MonoBehaviour
    {       
        /// <summary>
        /// Shared by every GrassGroup; AddInteractObject fills it without duplicates, and entries
        /// can become null when objects are destroyed.
        /// </summary>
        public static List<GameObject> interactObjects;                                                //交互的对象列表
        /// <summary>
        /// Alpha lost per second by every texel, scaled by a random factor between 0.5 and 1.2 per
        /// texture column.
        /// </summary>
        [Range(0.001f, 0.09f)]
        public float interactRecoverSpeed = 0.08f;                                                          //还原速度
        /// <summary>
        /// World-space radius used both to pick the texel range around an object and as the
        /// distance at which its weight falls to zero.
        /// </summary>
        public float interactRadius = 1f;                                                                          //半径
        [Range(0.01f,100f)]
        public float heightChangeSpeed = 20f;                                                               //高度变化速度
        [Range(0.01f, 100f)]
        public float directionChangeSpeed = 80;                                                            //方向变速度
        /// <summary>
        /// Only leftVertex.x, rightVertex.x, downVertex.z and topVertex.z are read; together they
        /// define the world-space rectangle that the texture covers.
        /// </summary>
        public Vector3 leftVertex;                                                                                    //左顶点的位置
        public Vector3 rightVertex;                                                                                   //右顶点的位置
        public Vector3 topVertex;                                                                                      //上顶点的位置
        public Vector3 downVertex;                                                                                   //下顶点的位置
        
        private Texture2D trackTexture;                                                                            //交互的贴图
        /// <summary>
        /// CPU copy of the texture pixels, indexed as row * 32 + column, where the column follows
        /// world x and the row follows world z.
        /// </summary>
        private Color[] trackColorBuffer;
        private Material grassMaterial;
        private const int trackTextureSize = 32;
        private bool isVisible = false;
        /// <summary>
        /// Centred on transform.position and built in InitTrackTexture; its size stays zero until
        /// then.
        /// </summary>
        private Bounds roughnessBound;                                                                     //扰动的区域
        /// <summary>
        /// One stored position per interactObjects entry at the same index, used to derive movement
        /// direction; shared by all instances.
        /// </summary>
        private static List<Vector3> lastCheckPosition=new List<Vector3>();
        public bool luaControl = false;
        /// <summary>
        /// Set by UpdateTrackTexture so that Update and OnBecameInvisible clear the texture only
        /// once after presses stop.
        /// </summary>
        private bool trackTextureDirty = false;

        // Update is called once per frame
        private void Update() 
        {
            // While Lua drives this component, Update does no texture work at all.
            if(luaControl) 
                return;

            if(!IsNeedUpdateTrackTexture()) 
            {
                // Clearing zeroes every texel at once, so stale presses do not stay visible while
                // no object is near.
                if(trackTextureDirty) {
                    ClearTrackTextureInfo();
                }
                return;
            }
            UpdateTrackTexture();
        }

        /// <summary>
        /// 是不是要刷新扰动 尽量减少计算量
        /// </summary>
        /// <returns></returns>
        private bool IsNeedUpdateTrackTexture() 
        {
            // A zero size means InitTrackTexture has not set the bound yet; returning true lets
            // UpdateTrackTexture run, and it exits early while the buffer is still null.
            if(roughnessBound.size == Vector3.zero) {
                return true;
            }
            if(!isVisible) {
                return false;
            }
            // The bound is three times the rectangle's width and depth, and as tall as its width,
            // so objects slightly outside the grass still trigger updates.
            if(isVisible && interactObjects!=null) {
                foreach(GameObject target in interactObjects) {
                    if(target!=null && roughnessBound.Contains(target.transform.position)) {
                        return true;
                    }
                }
            }
            return false;
        }

        public static void AddInteractObject(GameObject target) 
        {
            if(target == null)
                return;

            if(interactObjects == null) {
                interactObjects = new List<GameObject>();
            }
            // Linear scan, so adding an object that is already registered leaves the list
            // unchanged.
            foreach(GameObject tObj in interactObjects) {
                if(tObj == target) {
                    return;
                }
            }
            interactObjects.Add(target);
        }

        public static void ClearAllInteractObjects() 
        {
            if(interactObjects != null) {
                interactObjects.Clear();
            }
            // Emptying the position list makes the next UpdateTrackTexture reseed it instead of
            // comparing against stale entries.
            if(lastCheckPosition!=null) {
                lastCheckPosition.Clear();
            }
        }

        private static void CleanNullInteractObjects() 
        {
            if(interactObjects == null)
                return;

            // List.Remove deletes at most the first matching entry per call; any remaining null
            // entries are skipped by the null checks in UpdateTrackTexture.
            interactObjects.Remove(null);
        }

        //初始化动态纹理信息
        public void InitTrackTexture()
        {
            grassMaterial = null;
            Renderer curRenderer = GetComponent<Renderer>();
            if (curRenderer != null) {
                grassMaterial = curRenderer.material;
            }
            // Without a renderer or material the buffer stays null, and UpdateTrackTexture returns
            // before doing any work.
            if (grassMaterial == null) {
                return;
            }

            trackTexture = new Texture2D(trackTextureSize, trackTextureSize, TextureFormat.RGBA32, false);
            trackTexture.hideFlags = HideFlags.DontSave;
            trackTexture.filterMode = FilterMode.Trilinear;
            trackTexture.wrapMode = TextureWrapMode.Clamp;

            trackColorBuffer = trackTexture.GetPixels();

            grassMaterial.SetTexture("_TrackTex", trackTexture);
            // Default Color32 values are zero in every channel, so the texture starts with no
            // pressure and no direction.
            for (int i = 0; i < trackColorBuffer.Length; i++)
            {
                trackColorBuffer[i] = new Color32();
            }
            trackTexture.SetPixels(trackColorBuffer);
            trackTexture.Apply();

            float horizontal = rightVertex.x - leftVertex.x;
            float vertical = topVertex.z - downVertex.z;
            // Example: left x 0, right x 10, down z 0 and top z 20 give a bound of size (30, 10,
            // 60) around the object's position.
            roughnessBound = new Bounds(transform.position, new Vector3(horizontal * 3f, horizontal, vertical * 3f));
        }

        public void ClearTrackTextureInfo()
        {
            trackTextureDirty = false;
            if (trackColorBuffer == null || trackTexture == null)
            {
                return;
            }
            for (int i = 0; i < trackTextureSize; i++){
                var randomValue = UnityEngine.Random.Range(0.5f, 1.2f);
                for (int j = 0; j < trackTextureSize; j++)
                {
                    // Covers all 1024 texels; the column is i and the row is j.
                    int index = (j * trackTextureSize + i);
                    trackColorBuffer[index] = new Color(0, 0, 0, 0);
                }
            }
            trackTexture.SetPixels(trackColorBuffer);
            trackTexture.Apply();
        }

        //更新交互的动态纹理
        private void UpdateTrackTexture() 
        {
            CleanNullInteractObjects();

            if(interactObjects == null)
                return;

            if(trackColorBuffer == null)
                return;            

            if(lastCheckPosition==null) {
                lastCheckPosition=new List<Vector3>();
            }
            // After an object is added or removed the counts differ, so positions are reseeded and
            // this frame is skipped rather than pairing objects with the wrong previous position.
            if(lastCheckPosition.Count!=interactObjects.Count) {
                lastCheckPosition.Clear();
                foreach(GameObject target in interactObjects) {
                    // A destroyed entry keeps its slot, so the counts match next frame.
                    lastCheckPosition.Add(target!=null ? target.transform.position : Vector3.zero);
                }
                return;
            }

            // Marked dirty even if no object ends up inside the rectangle, since the decay pass
            // below still writes the texture.
            trackTextureDirty = true;

            Vector3 tarPosition = Vector3.zero;
            Vector3 moveDirection = Vector3.zero;
            float horizontal = rightVertex.x - leftVertex.x;
            float vertical = topVertex.z - downVertex.z;
            // World units per texel; a width of 16 gives 0.5.
            float scaleHorizontal = horizontal / trackTextureSize;
            float scaleVertical = vertical / trackTextureSize;
            // Kept in step with the foreach so that lastCheckPosition[j] belongs to the same
            // object.
            int j = -1;
            foreach(GameObject target in interactObjects) 
            {
                j++;
                if(target == null)
                    continue;

                Vector3 position = target.transform.position;
                // Bounds are inclusive; an object outside the rectangle neither stamps nor updates
                // its stored position.
                if(position.x >= leftVertex.x && position.x <= rightVertex.x) 
                {
                    if(position.z >= downVertex.z && position.z <= topVertex.z) 
                    {
                        Vector3 oldTarPosition = lastCheckPosition[j];
                        lastCheckPosition[j] = position;
                        // Example: left x 0, scale 0.5, radius 1 and object x 5 give startX (5 -
                        // 1) / 0.5 = 8 and endX 12. The int cast truncates toward zero, so ranges
                        // can start below 0 near an edge.
                        int startX = (int)((position.x - leftVertex.x - interactRadius) / scaleHorizontal);
                        int startY = (int)((position.z - downVertex.z - interactRadius) / scaleVertical);
                        int endX = (int)((position.x - leftVertex.x + interactRadius) / scaleHorizontal);
                        int endY = (int)((position.z - downVertex.z + interactRadius) / scaleVertical);

                        for(int i = startX; i <= endX; i++) {
                            for(int k = startY; k <= endY; k++) {
                                // A texel's world point is its lower corner, i / 32 of the width
                                // from the left edge. Using the object's own y keeps the distance
                                // horizontal.
                                float realX = leftVertex.x + ((float)(i) / trackTextureSize) * horizontal;
                                float realZ = downVertex.z + ((float)(k) / trackTextureSize) * vertical;
                                tarPosition.x = realX;
                                tarPosition.z = realZ;
                                tarPosition.y = position.y;
                                int index = k * trackTextureSize + i;
                                float currentDistance = Vector3.Distance(tarPosition, position);
                                // Texels outside the 32 x 32 grid are skipped, so a column past
                                // an edge does not wrap into the neighbouring row.
                                if(i < 0 || i >= trackTextureSize || k < 0 || k >= trackTextureSize)
                                    continue;
                                Color tarColor = trackColorBuffer[index];
                                if(currentDistance <= interactRadius) 
                                {
                                    // Falls linearly from 1 at the object's centre to 0 at the
                                    // radius; a distance of 0.5 with radius 1 gives 0.5.
                                    float weight = 1.0f - currentDistance / interactRadius;
                                    weight = Mathf.Clamp01(weight) ;
                                    float tHeight = weight;
                                    // Alpha only ever rises toward the weight here. A factor of 20
                                    // * 0.016 = 0.32 moves it about a third of the way each frame
                                    // at 60 fps.
                                    if(tHeight > tarColor.a) {
                                        tarColor.a = Mathf.Lerp(tarColor.a, tHeight, heightChangeSpeed * Time.deltaTime);
                                    }
                                    tarColor.a = Mathf.Clamp01(tarColor.a);

                                    // Direction runs from the stored previous position to the
                                    // current one; it is zero if the object has not moved.
                                    moveDirection = position - oldTarPosition;
                                    moveDirection.Normalize();
                                    Vector4 tColorMagnitude = tarColor;
                                    tColorMagnitude.w = 0;
                                    // Rgb is written only while it is all zero, so the first
                                    // contact sets the direction and later movement does not
                                    // change it until it is reset. At 60 fps, 80 * 0.016 exceeds
                                    // 1, so Lerp gives the direction outright.
                                    if(tColorMagnitude.magnitude <= 0)
                                    {
                                        tarColor.r = Mathf.Lerp(tarColor.r, moveDirection.x, directionChangeSpeed * Time.deltaTime);
                                        tarColor.g = Mathf.Lerp(tarColor.g, moveDirection.y, directionChangeSpeed * Time.deltaTime);
                                        tarColor.b = Mathf.Lerp(tarColor.b, moveDirection.z, directionChangeSpeed * Time.deltaTime);
                                    }                                                                   
                                }
                                else if(tarColor.a <= 0.01f) 
                                {
                                    // Once pressure has nearly faded, clearing rgb lets the next
                                    // contact record a fresh direction.
                                    tarColor.r = 0;
                                    tarColor.g = 0;
                                    tarColor.b = 0;
                                }
                                trackColorBuffer[index] = tarColor;
                            }
                        }
                    }
                }
            }

            for(int i = 0; i < trackTextureSize; i++) {
                var randomValue = UnityEngine.Random.Range(0.5f, 1.2f);
                for(int k = 0; k < trackTextureSize; k++) {
                    int index = k * trackTextureSize + i;
                    Color color = trackColorBuffer[index];
                    // Example: 0.08 * 1.0 * 0.02 s removes 0.0016 alpha per frame, so a full press
                    // fades over several seconds.
                    color.a -= interactRecoverSpeed * randomValue * Time.deltaTime;
                    if(color.a < 0) {
                        color.a = 0;
                    }
                    trackColorBuffer[index] = color;
                }
            }
            // Apply uploads the buffer; without it the material keeps sampling the old pixels.
            trackTexture.SetPixels(trackColorBuffer);
            trackTexture.Apply();
        }

        private void OnBecameInvisible()
        {
            // While invisible, IsNeedUpdateTrackTexture returns false unless the bound has zero
            // size, so leftover presses are cleared now rather than being shown when the grass
            // comes back into view.
            isVisible = false;
            if(trackTextureDirty) {
                ClearTrackTextureInfo();
            }
        }

        private void OnBecameVisible()
        {
            isVisible = true;
        }

        private void OnDrawGizmos() 
        {

        }
    }
}
