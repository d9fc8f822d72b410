/*
 * Fades out objects that stand between a target and the camera, and fades them back in once they
 * no longer block the view. CheckCover casts rays to find the blockers and sorts their entries
 * between _coverList, which fades out, and _recoverlist, which fades in. Update, called once per
 * frame, steps each entry's alpha by 0.05 through a shared MaterialPropertyBlock. A blocker's
 * material gets the cover shader when the object is first found, and gets its own shader back once
 * it is fully visible again.
 */
using UnityEngine;
using System.Collections.Generic;
using RENVEVIK;
/// <summary>
/// go is the object being faded, lastAlpha is its current alpha from 0 to 1, and lastShader is the
/// shader to restore.
/// </summary>
public class CoverVo
{
    public GameObject go;
    public float lastAlpha;
    public Shader lastShader;
}
public class TestCoverManager
{
    private const int MAX_RAY_NUM = 5;
    private const string CoverShaderName = "RENVEVIK-Scene/Unlit/Transparent2";


    /// <summary>
    /// Entries for objects currently blocking the view, fading toward alpha 0.
    /// </summary>
    private static List<CoverVo> _coverList = new List<CoverVo>();
    /// <summary>
    /// Entries that no longer block, fading back toward 1; each is removed once restored.
    /// </summary>
    private static List<CoverVo> _recoverlist = new List<CoverVo>();
    private static MaterialPropertyBlock _prop = new MaterialPropertyBlock();
    private static int COVER_ALPHA_ID = Shader.PropertyToID("_CoverAlpha");


    #region check cover

    public static void CheckCover(Camera mainCamera, Transform targetT)
    {
        Vector3 dir = mainCamera.transform.position - targetT.position;
        RaycastHit hit;
        // Rays start 2 units above the target and 1 unit along negative world z from it. They run
        // parallel to the target-to-camera vector and are cast at that vector's length.
        Vector3 position = targetT.position - Vector3.forward;
        position = position + Vector3.up * 2;
        List<GameObject> list = new List<GameObject>();
        List<Collider> colliders = new List<Collider>();
        // Each hit's collider is switched off so the next ray passes through it and finds the
        // object behind. At most 5 blockers are found, and the loop ends at the first miss.
        for (int i = 0; i < MAX_RAY_NUM; i++)
        {
            Debug.DrawLine(position, mainCamera.transform.position, Color.red);
            if (Physics.Raycast(position, dir, out hit, dir.magnitude))
            {
                GameObject obj = hit.collider.gameObject;
                Collider collider = hit.collider;
                collider.enabled = false;
                list.Add(obj);
                colliders.Add(collider);
            }
            else
            {
                break;
            }
        }

        List<CoverVo> newList = new List<CoverVo>();
        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = list[i];
            Collider collider = colliders[i];
            // Every collider switched off above is switched back on here.
            collider.enabled = true;
            // Objects with no renderer have nothing to fade; an object hit on two colliders is taken once.
            if (obj.GetComponent<Renderer>() == null || newList.Exists(v => v.go == obj))
            {
                continue;
            }

            // Entries are searched in this order: still blocking (its alpha keeps falling), then
            // recovering (the fade reverses from its current alpha), then a new entry. GetCoverVo
            // removes each match from _coverList, so what remains there afterwards are the objects
            // that stopped blocking.
            CoverVo vo = GetCoverVo(obj);
            if (vo == null)
            {
                vo = GetReCoverVo(obj);
            }
            if (vo == null)
            {
                vo = GenConverVo(obj);
            }
            newList.Add(vo);
        }
        // Those leftover entries move to the recovery list, and the new list takes over.
        _recoverlist.AddRange(_coverList);
        _coverList = newList;
    }

    private static CoverVo GetCoverVo(GameObject go)
    {
        for (int i = 0; i < _coverList.Count; i++)
        {
            CoverVo vo = _coverList[i];
            if (vo.go == go)
            {
                _coverList.Remove(vo);
                return vo;
            }
        }
        return null;
    }

    private static CoverVo GetReCoverVo(GameObject go)
    {
        for (int i = 0; i < _recoverlist.Count; i++)
        {
            CoverVo vo = _recoverlist[i];
            if (vo.go == go)
            {
                _recoverlist.Remove(vo);
                return vo;
            }
        }
        return null;
    }

    private static CoverVo GenConverVo(GameObject obj)
    {
        CoverVo vo = new CoverVo();
        vo.go = obj;
        vo.lastAlpha = 1f;
        Renderer ren = obj.GetComponent<Renderer>();
        // Renderer.material gives this renderer its own material instance, so the shader swap
        // affects only this object.
        Material mat = ren.material;
        vo.lastShader = mat.shader;
        mat.shader = Shader.Find(CoverShaderName);
        mat.SetFloat("_CoverAlpha", 1);
        return vo;
    }

    #endregion

    #region update

    public static void Update()
    {
        List<CoverVo> list = null;
        for (int i = 0; i < _coverList.Count; i++)
        {
            CoverVo vo = _coverList[i];
            Renderer ren = vo.go.GetComponent<Renderer>();
            // Stops once alpha reaches 0 or below; starting from 1, that takes about 20 calls.
            if (vo.lastAlpha <= 0)
            {
                continue;
            }
            ren.GetPropertyBlock(_prop);
            vo.lastAlpha -= 0.05f;
            _prop.SetFloat(COVER_ALPHA_ID, vo.lastAlpha);
            ren.SetPropertyBlock(_prop);
        }

        for (int i = 0; i < _recoverlist.Count; i++)
        {
            CoverVo vo = _recoverlist[i];
            Renderer ren = vo.go.GetComponent<Renderer>();
            // Fully visible entries are collected and removed after the loop, since removing them
            // from _recoverlist during this index loop would skip the next entry.
            if (vo.lastAlpha >= 1)
            {
                if (list == null)
                {
                    list = new List<CoverVo>();
                }
                list.Add(vo);
                continue;
            }
            ren.GetPropertyBlock(_prop);
            vo.lastAlpha += 0.05f;
            _prop.SetFloat(COVER_ALPHA_ID, vo.lastAlpha);
            ren.SetPropertyBlock(_prop);
        }

        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                CoverVo vo = list[i];
                Renderer ren = vo.go.GetComponent<Renderer>();
                Material mat = ren.material;
                mat.shader = vo.lastShader;
                _recoverlist.Remove(vo);
            }
        }
    }

    #endregion
}
