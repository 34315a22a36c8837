/*
 * Shows the Fade image only while the Animator's integer state is 1; tired toggles that state
 * between 0 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fadein : MonoBehaviour
{
	public Animator fade;
	public static int statusAnimation;
	public GameObject fadeGO;
	// Use this for initialization
	void Start ()
	{
		fadeGO = GameObject.Find("Fade");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(fade.GetInteger("state") == 0)
		{
			fadeGO.GetComponent<Image>().enabled = false;
		}
		else if(fade.GetInteger("state") == 1)
		{
			fadeGO.GetComponent<Image>().enabled = true;
		}
	}

	public void tired()
	{
		if(fade.GetInteger("state") == 0)
		{
			fade.SetInteger("state", 1);
		}
		else if(fade.GetInteger("state") == 1)
		{
			fade.SetInteger("state", 0);
		}
	}

	/// <summary>
	/// Forces the fade off and advances the calendar one week, which Calendario rolls into a new
	/// month at 5.
	/// </summary>
	public void aperte()
	{
		fade.SetInteger("state", 0);
		Calendario.semanas ++;
	}
}
