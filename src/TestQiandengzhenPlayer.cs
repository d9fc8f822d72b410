/*
 * Click-to-move test controller. Clicks on lu, zudang or SceneTouch raycast only against the
 * SceneTouch layer and send a runtime-added NavMeshAgent to the hit point. Update picks idle or
 * run by remaining distance, then runs TestCoverManager's cover check and update each frame.
 * LateUpdate places the main camera from CameraFollowConfig: x is clamped to its boundaries, and y
 * and z are offset from the player.
 */
using UnityEngine.EventSystems;
using zys.UI;
using UnityEngine;
using UnityEngine.AI;

//只用做临时测试
public class TestQiandengzhenPlayer : MonoBehaviour
{
    Camera mainCamera;
    NavMeshAgent agent;
    Animator animator;
    string actionName=string.Empty;
    /// <summary>
    /// Read every LateUpdate with no null check, so the main camera must carry a
    /// CameraFollowConfig.
    /// </summary>
    private CameraFollowConfig config;
    void Start()
    {
        mainCamera = Camera.main;
        GameObject lu=GameObject.Find("lu");
        if(lu!=null)
        {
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
        GameObject SceneTouch=GameObject.Find("SceneTouch");
        if(SceneTouch!=null)
        {
            EventTrigger trigger=SceneTouch.AddComponent<EventTrigger>();
            EventTrigger.Entry entry= new EventTrigger.Entry();
            entry.eventID= EventTriggerType.PointerClick;
            AddEventTriggerLis(entry);
            void AddEventTriggerLis(EventTrigger.Entry entry0)
            {
                entry0.callback.AddListener((data) => { onClickHandler((PointerEventData)data); });
            }
            trigger.triggers.Add(entry);
        }

        agent = this.gameObject.AddComponent<NavMeshAgent>();
        agent.acceleration     = 1000;
        agent.angularSpeed     = 1000;
        agent.speed            = 10;

        // If model/root is missing, .gameObject throws, and the animator and config are never set.
        GameObject root=transform.Find("model/root").gameObject;
        animator = root.GetComponent<Animator>();
        config=mainCamera.GetComponent<CameraFollowConfig>();

    }
    void DoAction( string name )
    {
        // Avoids restarting the same cross-fade every frame.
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
        if(Mathf.Abs(agent.remainingDistance)<0.01f)
        {
            DoAction("idle");
        }
        else
        {
            DoAction("run");
        }

        // CheckCover runs before TestCoverManager.Update, using the main camera and this player's
        // transform.
        TestCoverManager.CheckCover(mainCamera, gameObject.transform); 
        TestCoverManager.Update();
    }
    /// <summary>
    /// LateUpdate runs after every Update, so the camera uses this frame's agent position.
    /// </summary>
    void LateUpdate()
    {
        // Example: boundaries -5 and 5 with player x 7 give camera x 5. Camera y is player y +
        // roleOffsetY, z is player z - roleOffsetZ, and rotation is left unchanged.
        Vector3 camPosition =new Vector3();
        if(transform.position.x<config.leftBoundary)
        {
            camPosition.x=config.leftBoundary;
        }
        else if(transform.position.x>config.rightBoundary)
        {
            camPosition.x=config.rightBoundary;
        }
        else
        {
            camPosition.x=transform.position.x;
        }
        camPosition.y=transform.position.y+config.roleOffsetY;
        camPosition.z=transform.position.z-config.roleOffsetZ;
        mainCamera.transform.position=camPosition;
    }
    void onClickHandler(PointerEventData data)
    {
        Ray ray = mainCamera.ScreenPointToRay(new Vector3(data.position.x,data.position.y,0));
        RaycastHit hit=new RaycastHit();
        // float.MaxValue puts no limit on ray length.
        float maxDistance = float.MaxValue;
        //由场景中创建的碰撞体
        int layerMask = 1 << LayerMask.NameToLayer("SceneTouch");
        // If the SceneTouch layer does not exist, NameToLayer returns -1. The C# shift then masks
        // to 1 << 31, so only layer 31 is tested.
        if (Physics.Raycast(ray, out hit, maxDistance, layerMask))
        {
            // The line lasts one frame, so it is visible only while the click is processed.
            Debug.DrawLine(ray.origin, hit.point, Color.blue);
            agent.SetDestination(hit.point);
        }
    }

}
