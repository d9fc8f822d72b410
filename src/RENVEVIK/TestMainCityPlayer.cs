/*
 * Click-to-move test controller. Start attaches pointer-click triggers to the scene objects lu,
 * zudang and Terrain, adds a NavMeshAgent to this object, and finds the Animator under model/root.
 * A click raycasts from the main camera and sends the agent to the hit point. Update switches
 * between idle and run by remaining distance, and slides the camera along x within a fixed range.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using zys.UI;
using UnityEngine.AI;
namespace RENVEVIK{
public class TestMainCityPlayer : MonoBehaviour
{    
    Camera mainCamera;
    NavMeshAgent agent;
    Animator animator;
    /// <summary>
    /// Starts empty, so the first DoAction always cross-fades.
    /// </summary>
    string actionName=string.Empty;
    void Start()
    {
        mainCamera = Camera.main;
        GameObject lu=GameObject.Find("lu");
        if(lu!=null)
        {
            // The three blocks differ only in the object found; each local function is scoped to
            // its own block.
            EventTrigger trigger=lu.AddComponent<EventTrigger>();
            EventTrigger.Entry entry= new EventTrigger.Entry();
            entry.eventID= EventTriggerType.PointerClick;
            AddEventTriggerLis(entry);
            void AddEventTriggerLis(EventTrigger.Entry entry0)
            {
                entry0.callback.AddListener((data) => { onClickHandler((PointerEventData)data); });
            }
            trigger.triggers.Add(entry);
        }
        GameObject zudang=GameObject.Find("zudang");
        if(zudang!=null)
        {
            EventTrigger trigger=zudang.AddComponent<EventTrigger>();
            EventTrigger.Entry entry= new EventTrigger.Entry();
            entry.eventID= EventTriggerType.PointerClick;
            AddEventTriggerLis(entry);
            void AddEventTriggerLis(EventTrigger.Entry entry0)
            {
                entry0.callback.AddListener((data) => { onClickHandler((PointerEventData)data); });
            }
            trigger.triggers.Add(entry);
        }
        GameObject terrain=GameObject.Find("Terrain");
        if(terrain!=null)
        {
            EventTrigger trigger=terrain.AddComponent<EventTrigger>();
            EventTrigger.Entry entry= new EventTrigger.Entry();
            entry.eventID= EventTriggerType.PointerClick;
            AddEventTriggerLis(entry);
            void AddEventTriggerLis(EventTrigger.Entry entry0)
            {
                entry0.callback.AddListener((data) => { onClickHandler((PointerEventData)data); });
            }
            trigger.triggers.Add(entry);
        }

        // The agent is added at runtime; very high acceleration and turning let it reach speed 10
        // and face its path almost at once.
        agent = this.gameObject.AddComponent<NavMeshAgent>();
        agent.acceleration     = 1000;
        agent.angularSpeed     = 1000;
        agent.speed            = 10;

        // If model/root is missing, .gameObject throws, and Start stops before the animator is
        // set.
        GameObject root=transform.Find("model/root").gameObject;
        animator = root.GetComponent<Animator>();

    }
    void DoAction( string name )
    {
        // Skips repeat requests so the cross-fade is not restarted every frame.
        if(actionName==name)
            return;
        actionName=name;
        animator.CrossFade(name,0.2f);
    }
    void Update()
    {
        if(agent==null)
        {
            return;
        }
        // Distances below 0.01 count as arrived.
        if(Mathf.Abs(agent.remainingDistance)<0.01f)
        {
            DoAction("idle");
        }
        else
        {
            DoAction("run");
        }
        // The camera follows x only while the player's x is between -9.22 and 11; outside that
        // range it stays where it last was.
        if(transform.position.x>-9.22 && transform.position.x < 11f)
        {
            mainCamera.transform.position=new Vector3(transform.position.x,mainCamera.transform.position.y,mainCamera.transform.position.z);
        }
    }

    void onClickHandler(PointerEventData data)
    {
        Ray ray = mainCamera.ScreenPointToRay(new Vector3(data.position.x,data.position.y,0));
        RaycastHit hit=new RaycastHit();
        // With no layer mask or distance, any collider on the default raycast layers can be hit.
        if (Physics.Raycast(ray, out hit))
        {
            agent.SetDestination(hit.point);
        }
    }
}
}
