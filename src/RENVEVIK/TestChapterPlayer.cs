/*
 * Click-to-move test controller. On start it makes the main camera follow this object, hooks
 * clicks on the object named "lu" to a raycast, and replaces any NavMeshAgent with a fresh, fast
 * one. A click sets the agent's destination at the hit point, and Update switches the animator
 * between idle and run by the remaining path distance. Start needs Camera.main with a SmoothFollow
 * component and a child at model/root with an Animator.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;

namespace RENVEVIK
{
    public class TestChapterPlayer : MonoBehaviour
    {
        private Camera mainCamera;
        private NavMeshAgent agent;
        private Animator animator;
        private GameObject playerModel;
        private GameObject characterAmbientGo;

        private string actionName = string.Empty;

        void Start()
        {
            mainCamera = Camera.main;
            SmoothFollow mFollow = mainCamera.GetComponent<SmoothFollow>();
            mFollow.target = this.transform;


            if (Application.isPlaying)
            {
                //add EventSystems
                PhysicsRaycaster pRaycaster = mainCamera.GetComponent<PhysicsRaycaster>();
                // The EventTrigger below receives pointer events on 3D colliders only when the
                // camera has a PhysicsRaycaster.
                if (pRaycaster == null)
                {
                    pRaycaster = mainCamera.gameObject.AddComponent<PhysicsRaycaster>();
                }

            }

            GameObject clickObj = GameObject.Find("lu");
            if (clickObj)
            {
                EventTrigger evTrigger = clickObj.GetComponent<EventTrigger>();
                if (evTrigger != null)
                {
                    // Any existing trigger is removed first, so the object ends up with one
                    // trigger holding only this click entry.
                    Object.DestroyImmediate(evTrigger);
                }
                evTrigger = clickObj.AddComponent<EventTrigger>();
                EventTrigger.Entry click = new EventTrigger.Entry();
                click.eventID = EventTriggerType.PointerClick;
                click.callback.AddListener((data) => { onClickHandler((PointerEventData)data); });
                evTrigger.triggers.Add(click);
            }


            //add NavMesh agent
            NavMeshAgent mAgent = this.gameObject.GetComponent<NavMeshAgent>();
            if (mAgent != null)
            {
                Object.DestroyImmediate(mAgent);
            }
            agent = this.gameObject.AddComponent<NavMeshAgent>();
            // High acceleration and turn speed make the agent start, stop and face a new direction
            // almost at once.
            agent.acceleration = 1000;
            agent.angularSpeed = 1000;
            agent.speed = 10;


            GameObject model = this.transform.Find("model/root").gameObject;
            animator = model.GetComponent<Animator>();
        }

        void DoAction(string name)
        {
            // Skipping a repeated name keeps CrossFade from restarting the current animation every
            // frame.
            if (actionName == name) return;
            actionName = name;
            animator.CrossFade(name, 0.2f);
        }

        void Update()
        {
            if (agent == null) return;

            if (Mathf.Abs(agent.remainingDistance) < 0.01f)
            {
                DoAction("idle");
            }
            else
            {
                DoAction("run");
            }

        }


        void onClickHandler(PointerEventData data)
        {
            Ray ray = mainCamera.ScreenPointToRay(new Vector3(data.position.x, data.position.y, 0));
            RaycastHit hit;

            // Ignores the FogOfWar layer so the ray reaches the ground beneath the fog; the ray's
            // range is 1000 units.
            int mask = ~(1 << LayerMask.NameToLayer("FogOfWar"));
            if (Physics.Raycast(ray, out hit, 1000, mask))
            {
                agent.SetDestination(hit.point);
            }
        }
    }

}
