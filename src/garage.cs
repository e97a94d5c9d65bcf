using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Car selection carousel. a to d are the four cars, and e is only scratch storage whose position
/// is overwritten on every swap. index is the car on show, 0 to 3.
/// </summary>
public class garage : MonoBehaviour {
	public static int index=0;
	public Transform a;
	public Transform b;
	public Transform c;
	public Transform d;
	public Transform e;
	public GUISkin guisk;
	// Use this for initialization
	void Start () {
		// index is static, so it is reset to match the freshly loaded car positions.
		index = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each step swaps one neighbouring pair (a-b, b-c, c-d, then d-a) and advances index, wrapping 3
	/// back to 0.
	/// </summary>
	public void next()
	{
		if (index==0)
		{
			e.position = b.position;
			b.position = a.position;
			a.position = e.position;
			index++;
		}
		else if (index==1)
		{
			e.position = c.position;
			c.position = b.position;
			b.position = e.position;
			index++;
		}
		else if (index==2)
		{
			e.position = d.position;
			d.position = c.position;
			c.position = e.position;
			index++;
		}
		else if (index==3)
		{
			e.position = a.position;
			a.position = d.position;
			d.position = e.position;
			index++;
		}
		if (index==4)
		{
			index=0;
		}

	}
	public void back()
	{
		SceneManager.LoadScene("01");
	}
	
	/// <summary>
	/// Undoes the swap next() made to reach the current index, so next followed by previous puts
	/// every car back. index wraps from 0 to 3.
	/// </summary>
	public void previous()
	{
		if (index==0)
		{
			e.position = a.position;
			a.position = d.position;
			d.position = e.position;
			index--;
		}
		else if (index==1)
		{
			e.position = b.position;
			b.position = a.position;
			a.position = e.position;
			index--;
		}
		else if (index==2)
		{
			e.position = c.position;
			c.position = b.position;
			b.position = e.position;
			index--;
		}
		else if (index==3)
		{
			e.position = d.position;
			d.position = c.position;
			c.position = e.position;
			index--;
		}
		if (index==-1)
		{
			index=3;
		}
	}
			void OnGUI()
			{
		if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0f, Screen.width * 0.6f, Screen.height * 0.76f), string.Empty, guisk.customStyles[22]))
		{
			if (guiscript.car!=0)
			{
				SceneManager.LoadScene("03");
			}
		}

		// index maps to car id index+1. Cars 2, 3 and 4 need "levels" of at least 1, 4 and 8. A
		// locked car sets car to 0, which stops the button above from loading the next scene, and
		// draws its lock label.
		if (index==0)
		{
			guiscript.car = 1;
		}

		else if (index==1)
		{
			if (PlayerPrefs.GetInt("levels")>=1)
			{
				guiscript.car = 2;
			}
			else
			{
				guiscript.car = 0;
				GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.5f), string.Empty, guisk.customStyles[23]);
			}
		}

		else if (index==2)
		{
			if (PlayerPrefs.GetInt("levels")>=4)
			{
				guiscript.car = 3;
			}
			else
			{
				guiscript.car = 0;
				GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.5f), string.Empty, guisk.customStyles[24]);
			}
		}

		else if (index==3)
		{
			if (PlayerPrefs.GetInt("levels")>=8)
			{
				guiscript.car = 4;
			}
			else
			{
				guiscript.car = 0;
				GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.5f), string.Empty, guisk.customStyles[25]);
			}
		}

			}

}
