// The start: plays the engine's part. It builds the start scene (the object with Init, its loading
// text and its button) and runs frames until the game quits or the user stops it.
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

class Program
{
	static void Main()
	{
		var canvas = new GameObject("Canvas");
		var txtLoadingObb = new GameObject("txtLoadingObb").AddComponent<Text>();
		txtLoadingObb.transform.SetParent(canvas.transform, false);
		var btnGo = new GameObject("btnGo").AddComponent<Button>();
		btnGo.transform.SetParent(canvas.transform, false);
		new GameObject("Text").AddComponent<Text>().transform.SetParent(btnGo.transform, false);

		var init = new GameObject("Init").AddComponent<RENVEVIK.Init>();
		init.txtLoadingObb = txtLoadingObb;
		init.btnGo = btnGo;

		while (!EngineHost.QuitRequested)
		{
			EngineHost.Frame(1f / 30f);
			Thread.Sleep(33);
		}
	}
}
