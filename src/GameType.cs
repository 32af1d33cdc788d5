using UnityEngine;

/// <summary>
/// Base class for the three modes. getROrW returns false here, so subclasses fall back to it for a
/// wrong pick.
/// </summary>
public class GameType : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public virtual void refresh ()
	{
		
	}

	public virtual bool getROrW ()
	{
		return false;
	}

	public virtual void addEventdirectionBtn (string str)
	{
	}

	public virtual void addEventEnterBtn ()
	{
	}

	public virtual void addEventEscBtn ()
	{
	}
}
