using UnityEngine;
using System.Xml.Serialization;
using System;


/// <summary> 
/// 데이터가 메모리에서 변경되는 치트에 대응하기 위한 클래스 
/// SetKey가 따로 호출되지 않으면 프로그램 수명 내의 키는 고정 
/// </summary> 
public static class ZalneRen
{
	private static int		m_nKey		= 0; 	
	private static float	m_fKey		= 0.0f;

	/// <summary>
	/// The cast truncates the ticks to int before the modulo, so the remainder is -9999..9999 and
	/// the key falls in -2424..17574.
	/// </summary>
	static int SetKey()
	{		
		m_nKey = (int)DateTime.UtcNow.Ticks % 10000;	
		m_nKey += 7575; 
		
		return m_nKey;
	}
	
	/// <summary>
	/// The key comes from the clock on first use and is never stored, so values encrypted in one
	/// run cannot be decoded in another.
	/// </summary>
	static int GetKey()
	{

		if (m_nKey == 0)
			SetKey();
		
		return m_nKey;
	}
	
	static float SetFloatKey()
	{		
		
		// Float key range is -99.99..99.99.
		m_fKey = (int)DateTime.UtcNow.Ticks % 10000;
		m_fKey = m_fKey / 100;
		
		return m_fKey;
	}
	
	static float GetFloatKey()
	{		
		if(m_fKey == 0.0f)
			SetFloatKey();
		
		return m_fKey;
	}

	/// <summary> 
	/// int 값을 암호화하는 API 
	/// 반드시 DecryptionInt()와 쌍으로 호출한다 
	/// </summary> 
	public static int EncryptionInt(int nValue)
	{			
		// XOR with the same key undoes itself, so decryption is the identical operation.
		return nValue ^ GetKey();
	}

	/// <summary> 
	/// EncryptionInt 함수로 암호화 되어 있는 데이터를 복호화 하는 API 
	/// </summary> 
	public static int DecryptionInt(int nValue)
	{		
		return nValue ^ GetKey();
	}	 

	/// <summary>
	/// XOR of the bits with the float key's bits, like the int pair, so the value reads back
	/// exactly.
	/// </summary>
	public static float EncryptionFloat(float fValue)
	{	
		return BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(fValue) ^ BitConverter.SingleToInt32Bits(GetFloatKey()));
	}
	public static float DecryptionFloat(float fValue)
	{	
		return BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(fValue) ^ BitConverter.SingleToInt32Bits(GetFloatKey()));
	}
}        // ZalneRen
