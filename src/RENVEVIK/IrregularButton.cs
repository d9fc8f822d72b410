/*
 * Makes the attached Image ignore clicks where its alpha is below 0.1, and writes a running click
 * count into text on each click.
 */
using UnityEngine;
using UnityEngine.UI;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClassAttribute]
	public class IrregularButton : MonoBehaviour
	{
		//引用一个测试的text
		public Text text;

		int count;

		void Awake()
		{
			//设置alphaHitTestMinimumThreshold为0.1，当选取区域的alpha小于0.1时，button不响应点击
			Image image = GetComponent<Image>();
			image.alphaHitTestMinimumThreshold = 0.1f;

			count = 0;
		}

		//button的点击方法
		public void OnButtonClicked()
		{
			count++;

			text.text = @"第" + count + @"次按下按钮";
		}
	}

}
