/*
 * Base class for pages: show activates the object and then calls resetInfo, and GameMain calls the
 * key handlers, which are empty here, on the open page.
 */
using UnityEngine;

public class Windows : MonoBehaviour
{

	//打开页面，每次打开都重置页面信息
	public virtual void show ()
	{
		gameObject.SetActive (true);
		resetInfo ();
	}

	public virtual void hide ()
	{
		gameObject.SetActive (false);
	}

	public virtual void resetInfo ()
	{
	}

	public virtual void addEventEscBtn ()
	{
	}

	public virtual void addEventEnterBtn ()
	{
	}

	public virtual void addEventdirectionBtn (string str)
	{
	}

	public virtual void addEventMenuBtn ()
	{
	}
}
