/*
 * Keeps per-index event values through SecurityPlayerPrefs. CheckEvent returns the stored value,
 * but for index 0 a value below 10 is rechecked against the local clock: after a fixed cutoff day
 * it stores and returns 10, and before it 1.
 */
using UnityEngine;
using System;

public class CEventManager : MonoBehaviour
{
	public CEventManager()
	{
	}

	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
	public int CheckEvent( int nIndex )
	{
		int returnValue = GetEventValue(nIndex);

		// Stored values of 10 or more are final, so the clock is no longer read.
		if( returnValue >= 10 )
		{
			return returnValue;
		}

		if( nIndex == 0 )
		{
			int year = DateTime.Now.Year;
			int month = DateTime.Now.Month;
			int day = DateTime.Now.Day;

			if( year > 2016 )
			{
				SetEventValue( nIndex , 10 );
				returnValue = 10;
			}
			else if( year == 2016 && month > 9 )
			{
				SetEventValue( nIndex , 10 );
				returnValue = 10;
			}
			else if( year == 2016 && month == 9 && day > 18 )
			{
				SetEventValue( nIndex , 10 );
				returnValue = 10;
			}
			else 
			{
				SetEventValue( nIndex , 1 );
				returnValue = 1;
			}
		}

		return returnValue;
	}

	public int GetEventValue( int nIndex )
	{
		// The key pads the index to four digits, so 7 gives "Event0007". SetEventValue must build
		// the same key.
		string strKey = "Event" + nIndex.ToString("0000");
		return SecurityPlayerPrefs.GetInt(strKey,0);
	}

	public void SetEventValue( int nIndex, int nValue )
	{
		string strKey = "Event" + nIndex.ToString("0000");
		SecurityPlayerPrefs.SetInt(strKey,nValue);
	}
}
