using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Opponent carousel using the same swap scheme as garage, with index 0 to 3. index is reset
/// by guiscript.Start, not here.
/// </summary>
public class oppgarage : MonoBehaviour {
	public static int index=0;
	public Transform a;
	public Transform b;
	public Transform c;
	public Transform d;
	public Transform e;
	public GUISkin guisk;
	// Use this for initialization
	void Start () {
	
	}

	public void back()
	{
		SceneManager.LoadScene("02");
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Swaps one neighbouring pair per step and advances index, wrapping 3 back to 0.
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
	
	/// <summary>
	/// Reverses the swap next() made to reach the current index. index wraps from 0 to 3.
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

			// Every opponent is selectable with no unlock check. The id is index+1.
			if (index==0)
			{
				guiscript.oppcar = 1;
			}
			
			else if (index==1)
			{
				guiscript.oppcar = 2;
			}
			
			else if (index==2)
			{
				guiscript.oppcar = 3;
			}
			
			else if (index==3)
			{
				guiscript.oppcar = 4;
			}
			SceneManager.LoadScene("05");


		}
	}
}
