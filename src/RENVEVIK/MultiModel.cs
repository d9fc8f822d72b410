/*
 * Plays a sideways dodge with afterimages: the model root slides along its local x axis and back
 * while ghost copies of each skinned child are stamped, faded and drawn. TriggerDodge initialises
 * on first use and arms a three-state countdown (sleep, back, forward) that LateUpdate advances.
 * Each LateUpdate then, at most once per fMinInterval, moves the root and records ghost matrices,
 * fades and drops old ghosts, and draws the rest. Each OneModel keeps a matrix list and an alpha
 * list that must stay index-aligned. The optional callback fires when the forward phase ends.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK
{
    /// <summary>
    /// 在人物模型基础上，加入残影，实现闪避瞬间残影的效果
    /// </summary>
    [SLua.CustomLuaClass]
    public class MultiModel : MonoBehaviour
    {
        /// <summary>
        /// 残影透明度的下降速度
        /// </summary>
        [Range(0.01f, 0.2f)]
        public float fFadeSpeed = 0.05f;
        /// <summary>
        /// 主体的速度
        /// </summary>
        [Range(1f, 5f)]
        public float fSpeed = 1f;
        /// <summary>
        /// 主体移动的距离
        /// </summary>
        [Range(0.1f, 5f)]
        public float fDistance = 2f;
        /// <summary>
        /// 在0和1的位置的停留时间
        /// </summary>
        [Range(0.1f, 1f)]
        public float fHoldTime = 2f;
        /// <summary>
        /// 残影生成的最小时间间隔
        /// </summary>
        [Range(0.01f, 0.05f)]
        public float fMinInterval = 0.02f;

        /// <summary>
        /// 闪避的方向为往+x还是往-x。1：+x，-1：-x
        /// </summary>
        private float m_nXDir;

        /// <summary>
        /// 是否已经检查过，进行过对象的初始化
        /// </summary>
        private bool m_hasInit = false;

        /// <summary>
        /// 是否触发了位移残影效果
        /// </summary>
        public bool trigger = false;

        /// <summary>
        /// 移动的状态，有往+x移动，往-x移动，停留等三种
        /// </summary>
        private MoveState m_moveState = MoveState.sleep;
        /// <summary>
        /// 用于统计时间的变量
        /// </summary>
        private float m_fElapseTime;
        /// <summary>
        /// 控制生成残影的时间变量
        /// </summary>
        private float m_fDodgeDeltaTime = 0;
        /// <summary>
        /// 用于控制生成残影的频率
        /// </summary>
        private float m_fLastFrameCount = 0.05f;

        /// <summary>
        /// 闪避的状态，往前闪避，往后闪避，或者等待新指令
        /// </summary>
        private enum MoveState
        {
            /// <summary>
            /// LateUpdate cycles sleep, back, forward and back to sleep; only sleep accepts a new
            /// trigger.
            /// </summary>
            back,
            forward,
            sleep,
        }

        /// <summary>
        /// 一个模型的结构，用属性块保存材质属性和缩放矩阵，和一个残影可见性渐变变量列表
        /// </summary>
        private class OneModel
        {
            public Transform m_transform;

            // 模型的蒙皮渲染器
            public SkinnedMeshRenderer m_renderer;

            // 残影绘制的属性块
            public MaterialPropertyBlock m_matpropModel;
            // 残影绘制的材质
            public Material m_matModel;

            // 残影位置缩放列表
            public List<Matrix4x4> m_aryModelPosition = new List<Matrix4x4>();
            // 残影透明度渐变列表
            public List<float> m_aryModelProperty = new List<float>(50);
            // The mesh the skinned pose is baked into, reused every frame
            public Mesh m_mesh = new Mesh();

            /// <summary>
            /// 绘制该模型的所有残影
            /// </summary>
            public void DrawDodgeModel()
            {
                // The current skinned pose is baked once per frame into the reused mesh, and every
                // stored ghost is drawn with that same pose; only the matrix and alpha differ per
                // copy.
                Mesh mesh = m_mesh;
                m_renderer.BakeMesh(mesh);

                if (m_aryModelProperty.Count > 0)
                {
                    if (SystemInfo.supportsInstancing)
                    {
                        // Alpha entry i belongs to matrix i, so the two lists must always grow and
                        // shrink together. The block keeps the length of the first array set in it,
                        // so it is cleared before each longer or shorter one.
                        m_matpropModel.Clear();
                        m_matpropModel.SetFloatArray("_Alpha", m_aryModelProperty);
                        Graphics.DrawMeshInstanced(mesh, 0, m_matModel, m_aryModelPosition, m_matpropModel);
                    }
                    else
                    {
                        // Without instancing, per-ghost alpha is not passed: each copy is drawn
                        // separately with _Alpha set to 0.5 on the shared material.
                        for (int i = 0; i < m_aryModelPosition.Count; i++)
                        {
                            m_matModel.SetFloat("_Alpha", 0.5f);
                            Graphics.DrawMesh(mesh, m_aryModelPosition[i], m_matModel, 0, null);
                        }
                    }
                }
            }

            /// <summary>
            /// 每帧更新，对位置列表和模型更新进行增减，实现残影定时消失的效果
            /// </summary>
            public void UpdateModelList(float fFadeSpeed)
            {
                // Each call lowers every ghost's alpha by fFadeSpeed and drops ghosts at or below
                // 0.2, so a ghost added at 1 lasts about 16 calls with the default 0.05. Entries
                // are collected first and removed afterwards so the loop index stays valid.
                List<Matrix4x4> aryEraseMP = new List<Matrix4x4>();
                List<float> aryEraseMF = new List<float>();
                for (int i = 0; i < m_aryModelProperty.Count; i++)
                {
                    m_aryModelProperty[i] -= fFadeSpeed;
                    if (m_aryModelProperty[i] <= 0.2f)
                    {
                        aryEraseMP.Add(m_aryModelPosition[i]);
                        aryEraseMF.Add(m_aryModelProperty[i]);
                    }
                }
                for (int i = 0; i < aryEraseMF.Count; i++)
                {
                    m_aryModelPosition.Remove(aryEraseMP[i]);
                    m_aryModelProperty.Remove(aryEraseMF[i]);
                }
                aryEraseMP.Clear();
                aryEraseMF.Clear();
            }
        }

        /// <summary>
        /// 模型列表
        /// </summary>
        private List<OneModel> m_modelInfos;

        /// <summary>
        /// Root moved during the dodge; each direct child with a SkinnedMeshRenderer gets its own
        /// ghost set, so it must be assigned before the first trigger.
        /// </summary>
        public Transform modelTransform;

        /// <summary>
        /// 残影绘制用的材质，会根据模型材质自动生成
        /// </summary>
        public Material templateSource;

        private float c_sleepTime = 10000000000;

        /// <summary>
        /// 检查并初始化脚本的游戏初始位置等信息、
        /// 需要在游戏运行时的第一次调用Update前初始化，并且只需执行一次
        /// </summary>
        private void CheckAndInit()
        {
            // The body runs only once; LateUpdate does nothing until it has run, and TriggerDodge
            // runs it.
            if (m_hasInit) return;

            m_hasInit = true;

            m_fElapseTime = c_sleepTime;
            m_moveState = MoveState.sleep;

            m_modelInfos = new List<OneModel>();
            // foreach over a Transform visits only direct children, so deeper skinned meshes get
            // no ghosts.
            foreach (Transform child in modelTransform)
            {
                SkinnedMeshRenderer render = child.gameObject.GetComponent<SkinnedMeshRenderer>();
                if (render != null)
                {
                    OneModel model = new OneModel();
                    model.m_transform = child;
                    model.m_renderer = render;
                    model.m_matpropModel = new MaterialPropertyBlock();
                    // Each ghost material copies templateSource, takes the child's main texture
                    // and enables instancing for DrawMeshInstanced.
                    model.m_matModel = new Material(templateSource);
                    model.m_matModel.mainTexture = render.sharedMaterial.mainTexture;
                    model.m_matModel.enableInstancing = true;
                    m_modelInfos.Add(model);
                }
            }
        }

        /// <summary>
        /// 每帧进行一次位移计算和残影绘制
        /// </summary>
        void LateUpdate()
        {
            if (!m_hasInit)
            {
                return;
            }

            //这个模式通过时间来控制主体的位置偏移变换
            m_fElapseTime -= Time.deltaTime;
            // When the countdown runs out the state advances: sleep becomes back for fHoldTime +
            // fDistance / fSpeed (defaults 2 + 2 / 1 = 4 s), back becomes forward for fDistance /
            // fSpeed (2 s), and forward returns to the very long sleep countdown.
            if (m_fElapseTime <= 0)
            {
                if (m_moveState == MoveState.sleep)
                {
                    m_fElapseTime = fHoldTime + fDistance / fSpeed;
                    m_moveState = MoveState.back;
                }
                else if (m_moveState == MoveState.back)
                {
                    m_fElapseTime = fDistance / fSpeed;
                    m_moveState = MoveState.forward;
                }
                else if (m_moveState == MoveState.forward)
                {
                    m_fElapseTime = c_sleepTime;
                    m_moveState = MoveState.sleep;

                    if (_cbComplete != null)
                    {
                        _cbComplete();
                    }
                }

                // Restarting the phase clock makes each phase's motion curve begin at 0.
                m_fDodgeDeltaTime = 0;
            }

            //保存残影模型
            m_fDodgeDeltaTime += Time.deltaTime;
            // TriggerDodge presets this counter to fMinInterval so the first frame after a trigger
            // records at once; after that AppendDodgeModel, which also moves the root, runs at
            // most once per fMinInterval.
            m_fLastFrameCount += Time.deltaTime;
            if (m_fLastFrameCount >= fMinInterval)
            {
                m_fLastFrameCount = 0;
                AppendDodgeModel();
            }

            UpdateModelList();
            DrawDodgeModel();
        }

        /// <summary>
        /// 绘制残影模型
        /// </summary>
        private void DrawDodgeModel()
        {
            foreach (OneModel info in m_modelInfos)
            {
                info.DrawDodgeModel();
            }
        }

        /// <summary>
        /// 对残影模型进行每帧的透明度更新和清除
        /// </summary>
        private void UpdateModelList()
        {
            foreach (OneModel info in m_modelInfos)
            {
                info.UpdateModelList(fFadeSpeed);
            }
        }

        public delegate void OnComplete();

        /// <summary>
        /// 闪避完成后的回调
        /// </summary>
        private OnComplete _cbComplete;

        /// <summary>
        /// 给残影链表保存一个剩余模型，包含矩阵和透明度
        /// </summary>
        private void AppendDodgeModel()
        {
            //用固定的时间常量来控制位移，实现左右位移，第一段时间是往第二段时间是回来
            float fFlipDeltaTime = fDistance / fSpeed;
            if (m_moveState == MoveState.back)
            {
                // SpeedCurve1 gives sqrt(2t), which reaches 1 at half the flip time: with
                // fDistance 2 and fSpeed 1 the root reaches -2 * m_nXDir after 1 s, and no ghosts
                // are recorded after that even though the back phase lasts 4 s.
                float s = SpeedCurve1(Mathf.Clamp01(m_fDodgeDeltaTime / fFlipDeltaTime));
                modelTransform.localPosition = new Vector3(Mathf.Lerp(0, -fDistance, s) * m_nXDir, 0, 0);
                if (s < 1)
                {
                    foreach (OneModel info in m_modelInfos)
                    {
                        Matrix4x4 scaleMatrix = Matrix4x4.identity;
                        // Dividing by the absolute lossy scale cancels the child's scale
                        // magnitude: a child at scale 2 gets 0.5, so the ghost matrix keeps
                        // position, rotation and the scale's sign at unit size.
                        scaleMatrix.m00 = 1 / Mathf.Abs(info.m_transform.lossyScale.x);
                        scaleMatrix.m11 = 1 / Mathf.Abs(info.m_transform.lossyScale.y);
                        scaleMatrix.m22 = 1 / Mathf.Abs(info.m_transform.lossyScale.z);

                        Matrix4x4 position = info.m_transform.localToWorldMatrix * scaleMatrix;
                        info.m_aryModelPosition.Add(position);
                        // Ghosts start fully opaque; matrix and alpha are appended together to
                        // keep the two lists aligned.
                        info.m_aryModelProperty.Add(1);
                    }
                }
            }
            else if (m_moveState == MoveState.forward)
            {
                // SpeedCurve2 gives 3t and Lerp clamps it, so the root is back at 0 after a third
                // of the flip time and stays there.
                modelTransform.localPosition = new Vector3(m_nXDir * Mathf.Lerp(-fDistance, 0, SpeedCurve2(Mathf.Clamp01(m_fDodgeDeltaTime / fFlipDeltaTime))), 0, 0);
            }
            else if (m_moveState == MoveState.sleep)
            {
                modelTransform.localPosition = new Vector3(0, 0, 0);
            }
        }

        /// <summary>
        /// 位移的变速曲线
        /// </summary>
        private float SpeedCurve1(float t)
        {
            return Mathf.Sqrt(t * 2);
        }

        private float SpeedCurve2(float t)
        {
            return t * 3;
        }

        /// <summary>
        /// Holding Space retriggers every frame, always with xDir true; TriggerDodge refuses while
        /// a dodge is running.
        /// </summary>
        private void Update()
        {
            //按下空格键后，开始闪避
            if (Input.GetKey(KeyCode.Space))
            {
                TriggerDodge(true);
            }
        }

        /// <summary>
        /// 对外暴露的接口
        /// </summary>
        /// <param name="xDir">闪避为向+x，还是向-x</param>
        public bool TriggerDodge(bool xDir, OnComplete cbComplete = null)
        {
            CheckAndInit();

            // Returns false with no changes unless idle, so a running dodge keeps its direction
            // and callback.
            if (m_moveState != MoveState.sleep)
            {
                return false;
            }

            m_nXDir = xDir ? 1 : -1;

            _cbComplete = cbComplete;

            // A zero countdown makes the next LateUpdate move from sleep to back.
            m_fElapseTime = 0;
            m_fLastFrameCount = fMinInterval;
            m_fDodgeDeltaTime = 0;

            return true;
        }
    }
}
