/*
 * Rotates this object with one-finger drags and moves the main camera forward or back with
 * two-finger gestures. For two fingers, the current spacing is compared with the positions saved
 * on an earlier Moved frame. Wider spacing moves the camera forward. The summed finger movement
 * sets the speed.
 */
using UnityEngine;
using UnityEngine.UI;
public class shexinger : MonoBehaviour 
{
	int isforward;//是否向前移动
	Vector2 oposition1;//第一个手指上一帧的位置
	Vector2 oposition2;//第二个手指上一帧的位置

	Vector2 m_screenPos;//触屏开始位置
	
	void Start ()
	{
		Input.multiTouchEnabled=true;//开启多点触控，很重要
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.touchCount <= 0)
			return;

		if (Input.touchCount == 1)//单点触控
		{
			if (Input.touches[0].phase==TouchPhase.Began)
			{
				m_screenPos = Input.touches[0].position;//保存触屏位置
			}
			else if(Input.touches[0].phase==TouchPhase.Moved)
			{
				transform.Rotate(new Vector3(Input.touches[0].deltaPosition.x * Time.deltaTime, Input.touches[0].deltaPosition.y * Time.deltaTime, 0));//旋转模型
			}
		}
		else if (Input.touchCount > 1)//多点触控
		{
			Vector2 pos1 = new Vector2();
			Vector2 pos2 = new Vector2();
			Vector2 offset1 = new Vector2();
			Vector2 offset2 = new Vector2();
			
			// 两指距离比上一帧大则向前，变小则向后
			isforward = Vector2.Distance(Input.touches[0].position, Input.touches[1].position) > Vector2.Distance(oposition1, oposition2) ? 1 : -1;
			// The camera is translated once per finger that is processed, so it can move twice per
			// frame. A finger in the Ended phase stops the loop.
			for (int i = 0; i < 2; i++)
			{
				Touch t = Input.touches[i];
				if (t.phase == TouchPhase.Ended)
					break;
				      
				if (t.phase == TouchPhase.Moved)
				{
					if (i == 0)//保存第一个手指的数据
					{
						pos1 = t.position;
						offset1 = t.deltaPosition;
					}
					else//保存第二个手指的数据
					{
						pos2 = t.position;
						offset2 = t.deltaPosition;
					}
					
					// If only the first finger moved, pos2 is still the zero vector, so that zero
					// vector becomes the saved second position for the next comparison.
					oposition1 = pos1;
					oposition2 = pos2;
				}
				Camera.main.transform.Translate(isforward * Vector3.forward * Time.deltaTime * (Mathf.Abs(offset2.x+offset1.x) + Mathf.Abs(offset1.y+offset2.y)));
			}
		}
		
	}
}
