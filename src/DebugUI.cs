/*
 * Collects every Unity log message into a capped in-memory list and, while mShowConsole is set,
 * draws it in OnGUI as an on-screen console with the newest entry at the bottom. The console
 * scrolls by dragging with one touch or with the left mouse button. Awake creates the list and
 * subscribes OnLog to Application.logMessageReceived, OnDestroy unsubscribes it, and OnLog feeds
 * each line through PushLog. Layout uses a reference space 1080 units high whose width follows the
 * screen's aspect ratio, and Scale maps that space to pixels. InitShaderSetting is a separate
 * panel of toggles for fog, shader LOD, shadows and the depth texture, and it keeps its state in
 * the isFog, isLOD, isShadow and isDepth fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DebugUI : MonoBehaviour 
{
	#region public member
	/// <summary>
	/// Awake sets this to false. While it is false, OnGUI draws nothing and reads no drag input.
	/// </summary>
	public bool		mShowConsole;
	#endregion

	#region protected member
	/// <summary>
	/// The newest entry is at Last. The list holds at most 1000 entries, and each entry is one line
	/// of text.
	/// </summary>
	protected LinkedList<string> mLogList;
	/// <summary>
	/// The last pointer position seen during a drag; each frame's movement is measured from it.
	/// </summary>
	protected Vector2 mBeginTouchPos;
	/// <summary>
	/// True while no pointer is held, so the next mouse press starts a fresh drag instead of
	/// jumping from an old position.
	/// </summary>
	protected bool mTouchEnd = false;
	/// <summary>
	/// Reference-space y at which the newest log line is drawn. Dragging changes it, and OnGUI
	/// keeps it at 10 or more; 0 means it has not been placed yet.
	/// </summary>
	protected int mLogBeginY;

    private bool isLOD100;
    private bool isLOD200;
    private bool isLOD300;
    private bool isInitLOD;
    private bool isShadow;
    private bool isDepth;
    private GameObject fogPlane;
    private GameObject fogCamera;
    private Transform fogPlaneCameraT;
    #endregion private member

    private int std_h = 1080;
    /// <summary>
    /// Reference width is 1080 scaled by the screen aspect ratio in integer math: 2400 on a
    /// 2400x1080 screen, 1920 on a 1280x720 screen.
    /// </summary>
    private int std_w = Screen.width * 1080 / Screen.height;

    public void PushLog(string log)
    {
	    mLogList.AddLast(log);
	    // Past 1000 entries the oldest is dropped, so memory stays bounded; one error with a call
	    // stack takes several entries.
	    if (mLogList.Count > 1000)
	    {
	        mLogList.RemoveFirst();
	    }
	}

	public void Clear()
	{
		mLogList.Clear ();
	}

	void Awake () 
	{
		mShowConsole = false;
		if (mLogList == null) 
		{
				mLogList = new LinkedList<string> ();
		}
		// From here on, every message Unity logs reaches OnLog, even while the console is hidden.
		Application.logMessageReceived += OnLog;
    }

	void OnDestroy ()
	{
		Application.logMessageReceived -= OnLog;
	}

    public void OnLog(string log, string stackTrace, LogType type) {
		PushLog (string.Format("[{0}] {1}", type.ToString(), log));
		// Errors, exceptions and asserts get their stack trace between two marker lines, one entry
		// per non-empty trace line.
		if (type == LogType.Exception || type == LogType.Error || type == LogType.Assert) {
			PushLog("-------------------Call Stack:------------------");
			string[] info = stackTrace.Split (new string[]{"\n"}, System.StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in info) {
				PushLog(s);
			}
			PushLog("------------------------------------------------");
		}
	}

    /// <summary>
    /// Maps a rect from reference space to pixels by the ratios Screen.width/std_w and
    /// Screen.height/1080. On 1280x720 (std_w 1920), an x of 960 becomes 640. Height stays at 25
    /// pixels or more so a line remains readable on small screens.
    /// </summary>
    private Rect Scale(Rect rect) 
    {
        float x = Screen.width * rect.x / std_w;
        float w = Screen.width * rect.width / std_w;
        float y = Screen.height * rect.y / std_h;
        float h = Screen.height * rect.height / std_h;
        h = Mathf.Max(h, 25);
        return new Rect(x, y, w, h);
    }

    int fontSize = 25;
    bool isFog = true;
    private void OnGUI() 
    {
		if (mShowConsole) 
		{
            int h = std_h;
            int w = std_w;

            int line_x = 10;
            int line_y = h - 75;
            int line_w = w - 20;
            int line_h = fontSize + 15;
            GUIStyle line_style = new GUIStyle();
            line_style.normal.textColor = Color.green;
            line_style.fontSize = fontSize;
            line_style.alignment = TextAnchor.MiddleLeft;


            // btn_style is the skin's own button style, not a copy, so these settings carry over
            // to every later GUI.Button drawn with the default skin.
            GUIStyle btn_style = GUI.skin.button;
            btn_style.fontSize = fontSize;
            btn_style.alignment = TextAnchor.MiddleLeft;
            btn_style.normal.textColor = Color.green;
            // Lines are drawn only above this y, which is 965 with std_h 1080, keeping the bottom
            // strip clear.
            int CLEAR_LOG_LINE = h - 75 - 40;
            line_y -= 20;

			// On first display the newest line goes at 985 (1080 - 75 - 20); after that the
			// dragged value is kept.
			if(mLogBeginY <= 0){
				mLogBeginY = line_y;
			}
			line_y = mLogBeginY;

			GUI.color = Color.green;
			GUI.backgroundColor = new Color(1, 0, 0, 1);
			if(mLogList != null && mLogList.Count > 0){
				// Walks from the newest entry back to older ones, moving upward, and stops once y
				// passes above 10.
				for(LinkedListNode<string> node = mLogList.Last; node != null && line_y >= 10; node = node.Previous){
					string log = node.Value;
                    string[] strs = log.Split('\n');
                    foreach (string str in strs)
                    {
                        //自动换行
                        int lines = 0;
                        string newStr = string.Empty;
                        string remainStr = str;
                        // Characters per wrapped line. line_w / fontSize is integer division, so
                        // std_w 1920 gives 1900/25 = 76, and 76 times 1.5 = 114.
                        int maxline = (int)(line_w / fontSize * 1.5f);

                        while (true)
                        {
                            lines++;
                            // Each pass cuts off maxline - 1 characters and indents the rest by
                            // eight spaces. With maxline 114, a 250-character line becomes pieces
                            // of 113, 113 and 40 characters, so lines ends at 3.
                            if (remainStr.Length > maxline)
                            {
                                string line = remainStr.Substring(0, maxline - 1);
                                remainStr = "        " + remainStr.Substring(maxline - 1);
                                newStr = newStr + line + "\n";
                            }
                            else
                            {
                                newStr += remainStr;
                                break;
                            }
                        }

                        // Entries inside the bottom strip are not drawn but still take up their
                        // height, so the stacking above them stays the same.
                        if (line_y < CLEAR_LOG_LINE)
                        {
                            Rect r = Scale(new Rect(line_x, line_y, line_w, line_h));
                            GUI.Label(r, newStr, line_style); //这里是要遍历所有的log 打印到屏幕上的 
                        }
                        // The next, older entry goes above this one, offset by its full wrapped
                        // height.
                        line_y -= line_h * lines;

                    }
				}
			}

			// Touch Began stores the start point and Ended marks the drag as over. Any other phase
			// adds the movement since the last frame, negated because screen y grows upward while
			// GUI y grows downward, so dragging up moves the text up.
			if (Input.touchCount == 1) {
				Touch t = Input.GetTouch (0);
				if (t.phase == TouchPhase.Began) {
					mBeginTouchPos = t.position;
				} else if (t.phase == TouchPhase.Ended) {
					mTouchEnd = true;
				} else {
					Vector2 move = t.position - mBeginTouchPos;
					mBeginTouchPos = t.position;
					mLogBeginY += (-(int)move.y);
				}
			} else if (Input.touchCount == 0) {
				if(Input.GetMouseButton(0)){
					Vector2 pos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
					// The first held frame after a release only resets the start point, so the
					// text doesn't jump by the distance the mouse moved while the button was up.
					if (mTouchEnd) {
						mBeginTouchPos = pos;
						mTouchEnd = false;
					}
					Vector2 move = pos - mBeginTouchPos;
					mBeginTouchPos = pos;
					mLogBeginY += (-(int)move.y);
				} else {
					mTouchEnd = true;
				}
			}

			// Keeps the newest line from being scrolled past the top of the screen.
			if (mLogBeginY < 10) {
				mLogBeginY = 10;
			}
		}
	}

    /// <summary>
    /// Draws the toggles at fixed pixel offsets from the bottom-right corner and applies whatever
    /// the user changed. The first call reads the current settings into the flags and needs
    /// Camera.main at that point.
    /// </summary>
    private void InitShaderSetting()
    {
        if (!isInitLOD)
        {
            isLOD100 = Shader.globalMaximumLOD <= 100;
            isLOD200 = Shader.globalMaximumLOD == 200;
            isLOD300 = Shader.globalMaximumLOD >= 300;
            isShadow = QualitySettings.shadows != ShadowQuality.Disable;
            Camera mainCamera = Camera.main;
            // Counts as on only when the mode is exactly Depth; any combination with other modes
            // reads as off.
            isDepth = mainCamera.depthTextureMode == DepthTextureMode.Depth;
            isInitLOD = true;
        }

        GUIStyle lod100Style = GUI.skin.toggle;
        lod100Style.fontSize = 25;
        bool fog = GUI.Toggle(new Rect(Screen.width-120, Screen.height-450, 200, 50), isFog, "fog", lod100Style);
        bool lod100 = GUI.Toggle(new Rect(Screen.width-120, Screen.height-400, 200, 50), isLOD100, "lod100", lod100Style);
        bool lod200 = GUI.Toggle(new Rect(Screen.width-120, Screen.height-350, 200, 50), isLOD200, "lod200", lod100Style);
        bool lod300 = GUI.Toggle(new Rect(Screen.width-120, Screen.height-300, 200, 50), isLOD300, "lod300", lod100Style);
        bool shadow = GUI.Toggle(new Rect(Screen.width-120, Screen.height-250, 200, 50), isShadow, "shadow", lod100Style);
        bool depth = GUI.Toggle(new Rect(Screen.width-120, Screen.height-200, 200, 50), isDepth, "depth", lod100Style);

        // Fog objects are looked up by name on the first change and then cached; any that are not
        // found are skipped.
        if (fog != isFog)
        {
            isFog = fog;
            if (null == fogPlane) fogPlane = GameObject.Find("FogOfWarPlane");
            if (null == fogCamera) fogCamera = GameObject.Find("FogOfWarCamera");
            if (null == fogPlaneCameraT) fogPlaneCameraT = Camera.main.transform.Find("FogOfWarPlaneCamera");
            if (isFog)
            {
                if (fogPlane) fogPlane.SetActive(true);
                if (fogCamera) fogCamera.GetComponent<Camera>().enabled = true;
                if (fogPlaneCameraT) fogPlaneCameraT.GetComponent<Camera>().enabled = true;
            }
            else
            {
                if (fogPlane) fogPlane.SetActive(false);
                if (fogCamera) fogCamera.GetComponent<Camera>().enabled = false;
                if (fogPlaneCameraT) fogPlaneCameraT.GetComponent<Camera>().enabled = false;
            }
        }


        // The LOD toggles act as a single choice. Ticking a level sets Shader.globalMaximumLOD and
        // clears both the other flags and their local toggle values, so the checks that follow see
        // no change for them. For example, ticking lod200 while lod300 is on clears isLOD300 and
        // lod300, and the lod300 check then finds both false.
        if (lod100 != isLOD100)
        {
            isLOD100 = lod100;
            if (isLOD100)
            {
                Shader.globalMaximumLOD = 100;
                isLOD200 = false;
                isLOD300 = false;
                lod200 = false;
                lod300 = false;
            }
            else
            {
                // If unticking leaves no level ticked, the lod300 flag is set instead.
                if (!isLOD200 && !isLOD300)
                {
                    isLOD300 = true;
                }
            }
        }
        if (lod200 != isLOD200)
        {
            isLOD200 = lod200;
            if (isLOD200)
            {
                Shader.globalMaximumLOD = 200;
                isLOD100 = false;
                isLOD300 = false;
                lod100 = false;
                lod300 = false;
            }
            else
            {
                // Unticking the only ticked level puts its flag back, so it stays ticked.
                if (!isLOD100 && !isLOD300)
                {
                    isLOD200 = true;
                }
            }
        }
        if (lod300 != isLOD300)
        {
            isLOD300 = lod300;
            if (isLOD300)
            {
                Shader.globalMaximumLOD = 300;
                isLOD100 = false;
                isLOD200 = false;
                lod100 = false;
                lod200 = false;
            }
            else
            {
                if (!isLOD100 && !isLOD200)
                {
                    isLOD300 = true;
                }
            }
        }

        if (shadow != isShadow)
        {
            isShadow = shadow;
            if (isShadow)
            {
                QualitySettings.shadows = ShadowQuality.All;
            }
            else
            {
                QualitySettings.shadows = ShadowQuality.Disable;
            }

        }

        if (depth != isDepth)
        {
            isDepth = depth;
            // With no main camera, only the flag changes.
            Camera camera = Camera.main;
            if (camera)
            {
                if (isDepth)
                {
                    camera.depthTextureMode = DepthTextureMode.Depth;
                }
                else
                {
                    camera.depthTextureMode = DepthTextureMode.None;
                }
            }
        }
    }
}
