/*
 * Loads every scenery prefab by path from Resources and instantiates one player object per
 * character, then hands them out by index. InitObjectManager must run before any getter. Indexes
 * at or past the end fall back to element 0, and each Get…Cnt method gives the bound that indexes
 * should stay below. GetPlayer also keeps only the requested player object active.
 */
using UnityEngine;

public class CObjectManager : MonoBehaviour {
	#region VARIABLES
	/// <summary>
	/// Sized when the component is created, from Config.GetMaxCharacterCnt(), so each character
	/// index has one slot.
	/// </summary>
	GameObject[] m_goPlayer = new GameObject[Config.GetMaxCharacterCnt()];

	Object[] m_objHouse = new Object[3];
	Object[] m_objTree = new Object[4];
	Object[] m_objIceTree = new Object[2];
	Object[] m_objCar = new Object[3];
	Object[] m_objIceCar = new Object[3];
	Object[] m_objDesertTree = new Object[3];
	Object[] m_objDesertCar = new Object[3];
	Object[] m_objSeaIsland = new Object[2];
	Object m_objSeaShip;
	
	Object[] m_objSkyCloud = new Object[2];
	Object[] m_objSkyPlane = new Object[3];
	Object[] m_objSpaceStar = new Object[3];
	Object[] m_objSpaceDeco = new Object[3];
	Object[] m_objSpaceShip = new Object[2];

	Object m_objShadow;
	#endregion
	
	#region UNITY_BUILTIN_METHODS
	void Update () {
		
	}
	#endregion
	
	#region GAME_METHODS
	public void InitObjectManager()
	{
		// Load Player
		string strPath = string.Empty;
		for(int i=0;i<m_goPlayer.Length;i++)
		{
			// Zero-padded to four digits: index 3 loads player0003.
			strPath = "Prefabs/Characters/Players/player"+i.ToString("0000");
			Object objPlayer = Resources.Load(strPath);
			// Players are instantiated once here and afterwards only shown or hidden. The scenery
			// entries below are kept as prefab references, not instances.
			m_goPlayer[i] = (GameObject)Instantiate(objPlayer,new Vector3(0.0f,0.0f,0.0f),Quaternion.identity);
		}
		
		// Load Town Object
		for(int i=0;i<m_objHouse.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_house"+i.ToString();
			m_objHouse[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objTree.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_tree"+i.ToString();
			m_objTree[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objIceTree.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_ice_tree"+i.ToString();
			m_objIceTree[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objCar.Length;i++)
		{
			strPath = "Prefabs/Objects/veh_car"+i.ToString();
			m_objCar[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objIceCar.Length;i++)
		{
			// Ice cars share the veh_car name series with ordinary cars, offset by 3, so they load
			// veh_car3 to veh_car5.
			strPath = "Prefabs/Objects/veh_car"+(i+3).ToString();
			m_objIceCar[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objDesertTree.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_desert_tree"+i.ToString();
			m_objDesertTree[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objDesertTree.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_desert_car"+i.ToString();
			m_objDesertCar[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objSeaIsland.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_sea_island"+i.ToString();
			m_objSeaIsland[i] = Resources.Load(strPath);
		}
		
		// There is a single sea ship prefab, so it is loaded without a loop.
		strPath = "Prefabs/Objects/obj_sea_ship0";
		m_objSeaShip = Resources.Load(strPath);
		
		for(int i=0;i<m_objSkyCloud.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_sky_cloud"+i.ToString();
			m_objSkyCloud[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objSkyPlane.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_sky_plane"+i.ToString();
			m_objSkyPlane[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objSpaceStar.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_space_star"+i.ToString();
			m_objSpaceStar[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objSpaceDeco.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_space_deco"+i.ToString();
			m_objSpaceDeco[i] = Resources.Load(strPath);
		}
		
		for(int i=0;i<m_objSpaceShip.Length;i++)
		{
			strPath = "Prefabs/Objects/obj_space_ship"+i.ToString();
			m_objSpaceShip[i] = Resources.Load(strPath);
		}
		
		// A single shadow prefab, returned by GetShadow.
		m_objShadow = Resources.Load("Prefabs/Objects/obj_shadow");
	}
	
	public GameObject GetPlayer(int nIndex)
	{
		// An index at or past the end selects player 0.
		if(nIndex >= m_goPlayer.Length)
			nIndex = 0;
		
		// Activates the chosen player and deactivates all others, calling SetActive only when the
		// state actually differs.
		for(int i=0;i<m_goPlayer.Length;i++)
		{
			if(nIndex == i)
			{
				if(!m_goPlayer[i].activeSelf)
					m_goPlayer[i].SetActive(true);
			}
			else
			{
				if(m_goPlayer[i].activeSelf)
					m_goPlayer[i].SetActive(false);
			}
		}
		// Returns the player that is now active.
		return m_goPlayer[nIndex];
	}
	
	public Object GetHouse(int nIndex)
	{
		// The same fallback rule as the other scenery getters: index 5 with three houses returns
		// house 0.
		if(nIndex >= m_objHouse.Length)
			nIndex = 0;
		
		return m_objHouse[nIndex];
	}
	public int GetHouseCnt(){return m_objHouse.Length;}
	
	public Object GetShadow()
	{
		return m_objShadow;
	}
	
	public Object GetTree(int nIndex)
	{
		if(nIndex >= m_objTree.Length)
			nIndex = 0;
		
		return m_objTree[nIndex];
	}
	public int GetTreeCnt(){return m_objTree.Length;}
	
	public Object GetIceTree(int nIndex)
	{
		if(nIndex >= m_objIceTree.Length)
			nIndex = 0;
		
		return m_objIceTree[nIndex];
	}
	public int GetIceTreeCnt(){return m_objIceTree.Length;}
	
	public Object GetCar(int nIndex)
	{
		if(nIndex >= m_objCar.Length)
			nIndex = 0;
		
		return m_objCar[nIndex];
	}
	public int GetCarCnt(){return m_objCar.Length;}
	
	public Object GetIceCar(int nIndex)
	{
		if(nIndex >= m_objIceCar.Length)
			nIndex = 0;
		
		return m_objIceCar[nIndex];
	}
	public int GetIceCarCnt(){return m_objIceCar.Length;}
	
	public Object GetDesertTree(int nIndex)
	{
		if(nIndex >= m_objDesertTree.Length)
			nIndex = 0;
		
		return m_objDesertTree[nIndex];
	}
	public int GetDesertTreeCnt(){return m_objDesertTree.Length;}
	
	public Object GetDesertCar(int nIndex)
	{
		if(nIndex >= m_objDesertCar.Length)
			nIndex = 0;
		
		return m_objDesertCar[nIndex];
	}
	public int GetDesertCarCnt(){return m_objDesertCar.Length;}
	
	public Object GetSeaIsland(int nIndex)
	{
		if(nIndex >= m_objSeaIsland.Length)
			nIndex = 0;
		
		return m_objSeaIsland[nIndex];
	}
	public int GetSeaIslandCnt(){return m_objSeaIsland.Length;}
	
	public Object GetSeaShip(int nIndex)
	{
		// Ignores the index since only one ship is loaded; GetSeaShipCnt returns 1 to match.
		return m_objSeaShip;
	}
	
	public int GetSeaShipCnt(){return 1;}
	
	public Object GetSkyCloud(int nIndex)
	{
		// Returns element 0 directly for high indexes, which has the same effect as the clamping
		// above.
		if(nIndex >= m_objSkyCloud.Length)
			return m_objSkyCloud[0];

		return m_objSkyCloud[nIndex];
	}
	public int GetSkyCloudCnt(){return m_objSkyCloud.Length;}
	
	public Object GetSkyPlane(int nIndex)
	{
		if(nIndex >= m_objSkyPlane.Length)
			return m_objSkyPlane[0];

		return m_objSkyPlane[nIndex];
	}
	public int GetSkyPlaneCnt(){return m_objSkyPlane.Length;}
	
	public Object GetSpaceStar(int nIndex)
	{
		if(nIndex >= m_objSpaceStar.Length)
			return m_objSpaceStar[0];

		return m_objSpaceStar[nIndex];
	}
	public int GetSpaceStarCnt(){return m_objSpaceStar.Length;}
	
	public Object GetSpaceDeco(int nIndex)
	{
		if(nIndex >= m_objSpaceDeco.Length)
			return m_objSpaceDeco[0];

		return m_objSpaceDeco[nIndex];
	}
	public int GetSpaceDecoCnt(){return m_objSpaceDeco.Length;}
	
	public Object GetSpaceShip(int nIndex)
	{
		// With two ship prefabs, index 2 or higher yields ship 0.
		if(nIndex >= m_objSpaceShip.Length)
			return m_objSpaceShip[0];

		return m_objSpaceShip[nIndex];
	}
	public int GetSpaceShipCnt(){return m_objSpaceShip.Length;}
	#endregion
}
