/*
 * Fills one road segment with still and moving scenery chosen by an index. SetInit caches the
 * scene's CObjectManager, then its switch calls one or more Create methods. Each Create method
 * instantiates prefabs taken from that manager, parents them under this segment's transform and
 * places them in segment-local coordinates. Moving objects get a random speed and a direction
 * value of 0 or 1, which are passed to the Action method of the component on the spawned prefab.
 * Location or lane arguments choose the side or lane that receives the objects, and DisableObject
 * hides the segment together with everything spawned under it.
 */
using UnityEngine;

public class CRoadManager : MonoBehaviour {

	/* ============================================= */
	//  성분 변수 정의	
	/* ============================================= */
	private CObjectManager m_cObjManager;

	/* ============================================= */
	//  초기화
	/* ============================================= */
	public void SetInit(int nIndex) {
		// Every Create method reads prefabs through this reference, so SetInit must run before any
		// of them. The lookup expects an object tagged ObjectManager that carries a CObjectManager
		// component.
		m_cObjManager = GameObject.FindGameObjectWithTag ("ObjectManager").GetComponent<CObjectManager> ();

		int nTemp = 0;
		// Indices 0 to 24 cover six themes in order: plain ground (0 to 4), ice (5 to 8), desert
		// (9 to 12), sea (13 to 16), sky (17 to 20) and space (21 to 24). Indices 40 to 75 form a
		// second table, with each theme grouped by tens. Any index not listed, such as 25 or 56,
		// matches no case and leaves the segment empty.
		switch (nIndex) {
			case 0 : CreateTree(0); CreateTree(1); break;	// 1. 숲
			case 1 : 
				// Integer Random.Range excludes its maximum, so nTemp is 0, 1 or 2 with equal
				// odds. The three results give two houses, a house on the left with trees on the
				// right, or trees on the left with a house on the right. The break inside each
				// branch leaves the switch.
				nTemp = UnityEngine.Random.Range(0, 3);
				if(nTemp == 0) { 
					CreateHouse(0); CreateHouse(1); break;	// 2. 집
				} else if(nTemp == 1) {
					CreateHouse(0); CreateTree(1); break;
				} else {
					CreateTree(0); CreateHouse(1); break;
				}
			case 2 : CreateCar(0); break;					// 3. 차4
			case 3 : CreateCar(0); CreateCar(1); break;		// 4. 차
			case 4 : CreateCar(2); break;					// 5. 차2
			case 5 : CreateIceTree(0); CreateIceTree(1); break;	// 6. 얼음 숲
			case 6 : CreateIceTree(0); CreateIceCar(1); break;	// 7. 얼음 숲 차끼리
			case 7 : CreateIceCar(0); CreateIceTree(1); break;	
			case 8 : CreateIceCar(0); CreateIceCar(1); break;	// 8. 얼음 차
			case 9 : CreateDesertTree(0); CreateDesertTree(1); break;	// 9. 모래 숲
			case 10 : CreateDesertTree(0); CreateDesertCar(1); break;	// 10. 모래 숲 차끼리
			case 11 : CreateDesertCar(0); CreateDesertTree(1); break;	
			case 12 : CreateDesertCar(0); CreateDesertCar(1); break;	// 11. 모래 차
			case 13 : CreateSeaIsland(0); break;						// 12. 섬
			case 14 : CreateSeaShip(0); break;							// 13. 배
			case 15 : CreateSeaShip(1); break;							// 14. 배2
			case 16 : CreateSeaShip(0); CreateSeaShip(1); break;		// 15. 배끼리
			case 17 : CreateSkyCloud(); break;							// 16. 구름
			case 18 : CreateSkyCloud(); CreateSkyPlane(0); break;		// 17. 구름 비행기
			case 19 : CreateSkyCloud(); CreateSkyPlane(1); break;		// 18. 구름 비행기2
			case 20 : CreateSkyCloud(); CreateSkyPlane(2); break;		// 19. 구름 비행기3
			case 21 : CreateSpaceStar(); break;							// 20. 별
			case 22 : CreateSpaceStar(); CreateSpaceShip(0, 0); break;	// 21. 별 똥
			case 23 : CreateSpaceStar(); CreateSpaceShip(1, 0); break;	// 22. 별 똥2
			case 24 : CreateSpaceStar(); CreateSpaceShip(0, 1); break;	// 23. 별 똥3

			// 로고에서의 맵 전환
			case 40:
			// Case 40 has no body and falls through to this line, so 40 and 41 build the same ice
			// forest. The pairs 44/45, 50/51, 54/55 and 64/65 work the same way.
			case 41: CreateIceTree(0); CreateIceTree(1); break;	// 6. 얼음 숲
			case 42: CreateIceTree(0); CreateIceCar(1); break;	// 7. 얼음 숲 차끼리
			case 43: CreateIceTree(1); CreateIceCar(0); break;
			case 44:
			case 45: CreateIceCar(0); CreateIceCar(1); break;	// 8. 얼음 차

			case 50:
			case 51: CreateDesertTree(0); CreateDesertTree(1); break;	// 9. 모래 숲
			case 52: CreateDesertTree(0); CreateDesertCar(1); break;	// 10. 모래 숲 차끼리
			case 53: CreateDesertCar(0); CreateDesertTree(1); break;
			case 54:
			case 55: CreateDesertCar(0); CreateDesertCar(1); break;	// 11. 모래 차

			// Index 60 creates nothing, so that sea segment stays empty.
			case 60: break;
			case 61: CreateSeaIsland(0); break;						// 12. 섬
			case 62: CreateSeaShip(0); break;							// 13. 배
			case 63: CreateSeaShip(1); break;							// 14. 배2
			case 64:
			case 65: CreateSeaShip(0); CreateSeaShip(1); break;		// 15. 배끼리

			case 70: CreateSkyCloud(); break;							// 16. 구름
			// From here on, the second argument fixes the plane lanes: 0 lets each plane pick its
			// own lane, and 1 fills both lanes (see CreateSkyPlane). Case 72 adds planes with no
			// cloud.
			case 71: CreateSkyCloud(); CreateSkyPlane(1, 0); break;	// 18. 구름 비행기2
			case 72: CreateSkyPlane(2, 0); break;						// 비행기3
			case 73: CreateSkyCloud(); CreateSkyPlane(0, 0); break;	// 17. 구름 비행기
			case 74: CreateSkyCloud(); CreateSkyPlane(1, 1); break;
			case 75: CreateSkyCloud(); CreateSkyPlane(2, 1); break;
		}

	}

	/* ============================================= */
	//  나무 오브젝트 생성
	/* ============================================= */
	void CreateTree(int nLocation) {
		// 나무 개수 정하기
		int nTreeCnt= 0;
		// Location 0 fills the left side with 6 columns and location 1 fills the right side with
		// 5, matching the posX formulas below.
		if (nLocation == 0) {
			nTreeCnt = 6;
		} else {
			nTreeCnt = 5;
		}
		
		float posZ = 0.0f;
		float posX = 0.0f;

		// nRandomTree is the number of extra outcomes in each slot's roll that produce no tree, so
		// a larger value thins the forest. The LOW console level doubles it from 4 to 8.
		int nRandomTree = 4;
		if (CSystemConfig.GetConsoleLv () == (int)CSystemConfig.CONSOLE_LEVEL.LOW) {	// 스마트폰 이면
			nRandomTree = nRandomTree * 2;
		}
		
		// 나무 4줄 생성
		for (int z=0; z<4; ++z) {
			// This gives four rows at z = -2.4, -0.8, 0.8 and 2.4, spaced 1.6 apart.
			posZ = 1.6f * z - 2.4f;
			for (int x=0; x<nTreeCnt; ++x) {
				// One roll both decides whether the slot is filled and picks the prefab. With 3
				// tree prefabs, for example, the roll is 0 to 6: values 0 to 2 pick that prefab
				// and 3 to 6 leave the slot empty, so a slot fills with odds 3/7, or 3/11 on LOW.
				int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetTreeCnt() + nRandomTree);
				if(nTemp < m_cObjManager.GetTreeCnt()) {
					if (nLocation == 0) {
						// Left columns run from -9.6 (x=0) to -1.6 (x=5), and right columns run
						// from 1.6 (x=0) to 8.0 (x=4). This leaves a gap of 3.2 around x = 0.
						posX = 1.6f * x - 9.6f;
					} else {
						posX = 1.6f * x + 1.6f;
					}

					// 나무 생성
					GameObject tree = Instantiate(m_cObjManager.GetTree(nTemp),
							                      new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
					tree.transform.parent = this.transform;
					tree.transform.localPosition = new Vector3(posX, 0.0f, posZ);
				}
			}
		}
	}

	/* ============================================= */
	//  얼음 나무 오브젝트 생성
	/* ============================================= */
	void CreateIceTree(int nLocation = 0) {
		// 나무의 위치가 1
		float posZ = -1.5f;
		// Any value other than 1 puts the row at z = -1.5.
		if (nLocation == 1) 
			posZ = 1.5f;

		// 얼음나무
		GameObject goIceTree;
		float posX = 0.0f;
		
		// 나무 3개 생성
		for(int i=0; i<3; ++i) {
			// Each of the three slots fills with odds count/(count+3), and the same roll selects
			// the prefab.
			int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetIceTreeCnt()+3);
			if(nTemp < m_cObjManager.GetIceTreeCnt()) {
				goIceTree = Instantiate(m_cObjManager.GetIceTree(nTemp), 
				                                       new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
				
				// The first tree goes to the right, at x 4 to 8, and the second goes to the left.
				// The third is placed further left than the previous posX. If slot 1 was skipped,
				// posX still holds the first tree's positive x, and Min clamps it to 0 before 3 to
				// 5 is subtracted, so the third tree always ends at x -3 or less. For example, a
				// second tree at -3 puts the third between -6 and -8.
				if (i == 0) 
					posX = UnityEngine.Random.Range(4.0f, 8.0f);
				else if (i == 1) 
					posX = UnityEngine.Random.Range(-2.5f, -4.0f);
				else 
					posX = System.Math.Min(posX, 0.0f) - UnityEngine.Random.Range(3.0f, 5.0f);
				
				goIceTree.transform.parent = this.transform;
				goIceTree.transform.localPosition = new Vector3(posX, 0.0f, posZ);
				
				// 나무 크기 조정
				float scale = UnityEngine.Random.Range(3.0f, 5.0f);
				// The tree gets a uniform scale between 3 and 5 on all axes.
				goIceTree.transform.localScale = new Vector3(scale, scale, scale);
			}
		}
	}
	
	/* ============================================= */
	//  집 오브젝트 생성
	/* ============================================= */
	void CreateHouse(int nLocation) {
		// 집 생성			
		int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetHouseCnt());
		
		// Unlike the tree rolls, every call creates a house. nTemp also selects the shadow layout
		// below.
		GameObject goHouse = Instantiate(m_cObjManager.GetHouse(nTemp),
		                                 new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goHouse.transform.parent = this.transform;

		// 왼쪽에 배치
		if (nLocation == 0) {
			// Left houses sit at x=-5.5 turned 90 degrees about y, and right houses sit at x=5.5
			// turned 270 degrees, so the two sides are mirrored. Both are raised 0.101 above y 0.
			goHouse.transform.localPosition = new Vector3 (-5.5f, 0.101f, 0.0f);
			goHouse.transform.localRotation = Quaternion.Euler (new Vector3 (0.0f, 90.0f, 0.0f));
			
			// 집 그림자 추가
			GameObject goShadow = Instantiate(m_cObjManager.GetShadow(), 
			                                          new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
			// The shadow is parented to the segment, not to the house, so its offsets are
			// segment-local. Only left-side houses get a shadow.
			goShadow.transform.parent = this.transform;
			
			// 그림자 사이즈, 위치 조정
			if (nTemp == 0) {
				// Offsets and scale depend on the house prefab: index 0 and index 1 each have
				// their own layout, and any other index uses the third layout with a narrower z
				// scale of 0.45.
				goShadow.transform.localPosition = new Vector3(-3.79f, 0.0f, -0.12f);
				goShadow.transform.localScale = new Vector3(0.5f, 1.0f, 0.6f);		
			} else if (nTemp ==1) {
				goShadow.transform.localPosition = new Vector3(-2.53f, 0.0f, 0.07f);
				goShadow.transform.localScale = new Vector3(0.5f, 1.0f, 0.6f);	
			} else {
				goShadow.transform.localPosition = new Vector3(-1.42f, 0.0f, 0.18f);
				goShadow.transform.localScale = new Vector3(0.5f, 1.0f, 0.45f);	
			}
		} 
		// 오른쪽에 배치
		else {
			goHouse.transform.localPosition = new Vector3 (5.5f, 0.101f, 0.0f);
			goHouse.transform.localRotation = Quaternion.Euler (new Vector3 (0.0f, 270.0f, 0.0f));
		}
	}

	/* ============================================= */
	//  자동차 초기화
	/* ============================================= */
	void CreateCar(int nLineType) {
		// 스피드 생성
		float speed = UnityEngine.Random.Range(3.0f, 7.0f);
		// Both cars share one speed (3 to 7) and one direction (0 or 1), and they start 12 units
		// apart in the same lane.
		int nWay = UnityEngine.Random.Range(0, 2);
		int nCarType;
		
		// 첫번째 차 생성
		nCarType = UnityEngine.Random.Range(0, m_cObjManager.GetCarCnt());
		GameObject goCar = Instantiate(m_cObjManager.GetCar(nCarType),
		                               new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goCar.transform.parent = this.transform;
		
		// 두번째 차 생성
		nCarType = UnityEngine.Random.Range(0, m_cObjManager.GetCarCnt());
		GameObject goCar2 = Instantiate(m_cObjManager.GetCar(nCarType),
		                                new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goCar2.transform.parent = this.transform;

		// Lane z values are -1.31 for 0, 1.03 for 1 and 1.87 for 2. SetInit uses lanes 0 and 1
		// together, and lane 2 alone.
		switch (nLineType) {
			case 0: 
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, -1.31f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, -1.31f); 
				break;
			case 1: 
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, 1.03f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, 1.03f); 
				break;
			case 2: 
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, 1.87f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, 1.87f); 
				break;
		}

		// Motion starts only after both cars are parented and placed in the lane.
		goCar.GetComponent<CCarsManager>().Action(speed, nWay);
		goCar2.GetComponent<CCarsManager>().Action(speed, nWay);
	}

	/* ============================================= */
	//  얼음 자동차 초기화
	/* ============================================= */
	public void CreateIceCar(int nLineType) {
		// 스피드 생성
		float speed = UnityEngine.Random.Range(3.0f, 7.0f);
		int nWay = UnityEngine.Random.Range(0, 2);
		int nCarType;
		
		// 첫번째 차 생성
		nCarType = UnityEngine.Random.Range(0, m_cObjManager.GetIceCarCnt());
		GameObject goCar = Instantiate(m_cObjManager.GetIceCar(nCarType),
		                               new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goCar.transform.parent = this.transform;
		
		// 두번째 차 생성
		nCarType = UnityEngine.Random.Range(0, m_cObjManager.GetIceCarCnt());
		GameObject goCar2 = Instantiate(m_cObjManager.GetIceCar(nCarType),
		                                new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goCar2.transform.parent = this.transform;
		
		// 위치에 따라 바꾸기
		switch (nLineType) {
			// Ice and desert roads have only two lanes, at z = -1.5 and 1.5, matching the ice tree
			// rows.
			case 0: 
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, -1.5f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, -1.5f); 
				break;
			case 1:
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, 1.5f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, 1.5f); 
				break;
		}	
		
		goCar.GetComponent<CCarsManager>().Action(speed, nWay);
		goCar2.GetComponent<CCarsManager>().Action(speed, nWay);
	}

	/* ============================================= */
	//  모래 나무 오브젝트 생성
	/* ============================================= */
	public void CreateDesertTree(int nLocation) {
		// 나무 개수 정하기
		int nTreeCnt= 11;
		
		float posZ = 0.0f;
		float posX = 0.0f;
		
		// Desert trees are sparser than plain trees: each slot fills with odds count/(count+15),
		// or count/(count+30) on LOW.
		int nRandomTree = 15;
		if (CSystemConfig.GetConsoleLv () == (int)CSystemConfig.CONSOLE_LEVEL.LOW) {	// 스마트폰 이면
			nRandomTree = nRandomTree * 2;
		}
		
		// 나무 2줄 생성
		for (int z=0; z<2; ++z) {
			// Location 0 takes rows -2.4 and -0.8, and location 1 takes rows 0.8 and 2.4, so each
			// call covers one half of the segment on both sides of x = 0.
			if(nLocation == 0) 
				posZ = 1.6f * z - 2.4f;
			else
				posZ = 1.6f * z + 0.8f;

			for (int x=0; x<nTreeCnt; ++x) {
				int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetDesertTreeCnt() + nRandomTree);
				if(nTemp < m_cObjManager.GetDesertTreeCnt()) {
					// One loop covers both sides. Columns 0 to 5 map to x -9.6 to -1.6, and
					// columns 6 to 10 map to x 1.6 to 8.0, which are the same columns CreateTree
					// uses.
					if (x<6) {
						posX = 1.6f * x - 9.6f;
					} else {
						posX = 1.6f * (x - 6) + 1.6f;
					}
					
					// 모래 나무 생성
					GameObject tree = Instantiate(m_cObjManager.GetDesertTree(nTemp),
					                              new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
					tree.transform.parent = this.transform;
					tree.transform.localPosition = new Vector3(posX, 0.0f, posZ);
				}
			}
		}
	}

	/* ============================================= */
	//  모래 자동차 초기화
	/* ============================================= */
	public void CreateDesertCar(int nLineType) {
		// 스피드 생성
		float speed = UnityEngine.Random.Range(3.0f, 7.0f);
		// As in CreateCar, one speed and one direction drive both cars of the pair. The prefabs
		// come from the desert car list.
		int nWay = UnityEngine.Random.Range(0, 2);
		int nCarType;
		
		// 첫번째 차 생성
		nCarType = UnityEngine.Random.Range(0, m_cObjManager.GetDesertCarCnt());
		GameObject goCar = Instantiate(m_cObjManager.GetDesertCar(nCarType),
		                               new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goCar.transform.parent = this.transform;
		
		// 두번째 차 생성
		nCarType = UnityEngine.Random.Range(0, m_cObjManager.GetDesertCarCnt());
		GameObject goCar2 = Instantiate(m_cObjManager.GetDesertCar(nCarType),
		                                new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goCar2.transform.parent = this.transform;
		
		// 위치에 따라 바꾸기
		switch (nLineType) {
			case 0: 
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, -1.5f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, -1.5f); 
				break;
			case 1:
				goCar.transform.localPosition = new Vector3(-6.0f, 0.0f, 1.5f); 
				goCar2.transform.localPosition = new Vector3(6.0f, 0.0f, 1.5f); 
				break;
		}	
		
		goCar.GetComponent<CCarsManager>().Action(speed, nWay);
		goCar2.GetComponent<CCarsManager>().Action(speed, nWay);
	}

	/* ============================================= */
	//  바다 섬 초기화
	/* ============================================= */
	public void CreateSeaIsland(int nLocation) {
		float posX = 0.0f;
		
		// 섬 생성
		int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetSeaIslandCnt());
		if(nTemp < m_cObjManager.GetSeaIslandCnt()) {
			GameObject goSeaIsland = Instantiate(m_cObjManager.GetSeaIsland(nTemp),
			                                     new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
			goSeaIsland.transform.parent = this.transform;

			// 왼쪽 오른쪽 위치 정하기
			int nLoc = 0;

			// 첫번째 섬이면
			if(nTemp == 1) {
				// Island prefab index 1 always goes left of x = 0, between -4 and -5.
				posX = UnityEngine.Random.Range(-4.0f, -5.0f);
			}
			else {
				// Every other island picks a side with equal odds and sits 4 to 8 units out from x
				// = 0, with z 0.
				nLoc = UnityEngine.Random.Range(0, 2);
				if(nLoc == 0) 
					posX = UnityEngine.Random.Range(-4.0f, -8.0f);	// 왼쪽
				else 
					posX = UnityEngine.Random.Range(4.0f, 8.0f);	// 오른쪽
			}

			goSeaIsland.transform.localPosition = new Vector3(posX, 0.0f, 0.0f);
		}
	}

	/* ============================================= */
	//  배 생성
	/* ============================================= */
	public void CreateSeaShip(int nLineType) {
		// 스피드 생성
		float speed = UnityEngine.Random.Range(1.0f, 4.0f);
		int nWay = UnityEngine.Random.Range(0, 2);
		
		// 배 생성
		int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetSeaShipCnt());
		GameObject goSeaShip = Instantiate(m_cObjManager.GetSeaShip(nTemp),
		                                   new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goSeaShip.transform.parent = this.transform;

		// 배 위치
		switch (nLineType) {
			// A single ship starts at x=-6 in lane z -1.5 (0) or 1.5 (1). Its speed of 1 to 4
			// overlaps the low end of the cars' 3 to 7, and it moves through the same
			// CCarsManager.
			case 0: 
				goSeaShip.transform.localPosition = new Vector3(-6.0f, 0.0f, -1.5f); 
				break;
			case 1: 
				goSeaShip.transform.localPosition = new Vector3(-6.0f, 0.0f, 1.5f); 
				break;
		}
		
		// 움직임		
		goSeaShip.GetComponent<CCarsManager>().Action(speed, nWay);
	}

	/* ============================================= */
	//  구름 생성
	/* ============================================= */
	public void CreateSkyCloud() {
		// Clouds move at speed 1 to 2 and are driven by CCloudsManager rather than CCarsManager.
		float speed = UnityEngine.Random.Range(1.0f, 2.0f);
		int nWay = UnityEngine.Random.Range(0, 2);
		
		// 구름 생성
		int nTemp = UnityEngine.Random.Range(0, m_cObjManager.GetSkyCloudCnt());
		GameObject goSkyCloud = Instantiate(m_cObjManager.GetSkyCloud(nTemp),
		                                    new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goSkyCloud.transform.parent = this.transform;
		
		// 어느 층에서
		int nImsi = UnityEngine.Random.Range(0, 2);
		// Clouds vary in height rather than lane: y is -1 or 2 with equal odds, x is random
		// between -6 and 6, and z is 0.
		float posX = UnityEngine.Random.Range(-6.0f, 6.0f);
		if (nImsi == 0) {
			goSkyCloud.transform.localPosition = new Vector3(posX, -1.0f, 0.0f);
		} else {
			goSkyCloud.transform.localPosition = new Vector3(posX, 2.0f, 0.0f);
		}
		
		// 구름 움직임
		goSkyCloud.GetComponent<CCloudsManager>().Action(speed, nWay);
	}

	/* ============================================= */
	//  하늘 비행기 생성
	/* ============================================= */
	public void CreateSkyPlane(int nType, int nPlaneLocation = 0) {
		float speed = 0.0f;
		int nWay = UnityEngine.Random.Range(0, 2);
		float posX = 0.0f;
		
		// nOverlap is the number of planes per lane. Type 0 gets one plane at a random x, while
		// types 1 and 2 get two planes placed at x -6 and 6. All planes from one call share the
		// speed and direction drawn here.
		int nOverlap = 1;
		if (nType == 0) {	// 운석
			speed = UnityEngine.Random.Range (3.0f, 4.0f);
			posX = UnityEngine.Random.Range (-6.0f, 6.0f);
		} else if (nType == 1){	// ufo
			speed = UnityEngine.Random.Range (7.0f, 10.0f);
			nOverlap = 2;
		} else {				// 비행기
			speed = UnityEngine.Random.Range (3.0f, 7.0f);
			nOverlap = 2;;
		}
		
		for(int i=0; i<nOverlap; ++i) {
			GameObject goSkyPlane = Instantiate(m_cObjManager.GetSkyPlane(nType),
			                                    new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
			goSkyPlane.transform.parent = this.transform;

			// 비행기 두 줄이면
			if(nType == 1 || nType == 2) {
				// For types 1 and 2, the two copies are placed 12 apart. Type 0 keeps its random
				// posX.
				if(i == 0)
					posX = -6.0f;
				else
					posX = 6.0f;
			}
			
			// 어느 층에서
			float posZ = 0.0f;
			
			// With location 0, each plane rolls its own lane, so a pair can split across lanes.
			// Location 1 puts this first group at z -1.5, and any other value leaves z at 0.
			if (nPlaneLocation == 0) {
				int nImsi = UnityEngine.Random.Range(0, 2);
				if (nImsi == 0) {
					posZ = -1.5f;
				} else {
					posZ = 1.5f;
				}
			} else if (nPlaneLocation == 1) {
				posZ = -1.5f;
			}
			
			goSkyPlane.transform.localPosition = new Vector3(posX, 0.0f, posZ);
			
			// 비행기 움직임
			goSkyPlane.GetComponent<CCarsManager>().Action(speed, nWay);
		}

		// 두 층 모두
		if (nPlaneLocation == 1) {
			// With location 1, the whole group is repeated in lane z 1.5, so SetInit's case 74
			// yields four planes at x ±6 across both lanes. This copy always uses x -6 and 6, even
			// for type 0.
			for(int i=0; i<nOverlap; ++i) {
				GameObject goSkyPlane2 = Instantiate(m_cObjManager.GetSkyPlane(nType),
				                                     new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
				goSkyPlane2.transform.parent = this.transform;

				if(i == 0)
					posX = -6.0f;
				else
					posX = 6.0f;

				goSkyPlane2.transform.localPosition = new Vector3(posX, 0.0f, 1.5f);
				goSkyPlane2.GetComponent<CCarsManager>().Action(speed, nWay);
			}
		}
	}

	/* ============================================= */
	//  우주 별 생성
	/* ============================================= */
	public void CreateSpaceStar() {
		// 1~4
		for(int i=0; i<5; ++i) {
			// The integer range 1 to 5 gives indices 1 to 4, so star list index 0 is not picked
			// here.
			int nTemp = UnityEngine.Random.Range(1, 5);	// 종류

			GameObject goSpaceStar = Instantiate(m_cObjManager.GetSpaceStar(nTemp),
			                                     new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
			goSpaceStar.transform.parent = this.transform;

			// Five stars are scattered over x -10 to 8 and z -2.5 to 2.5, at y -4.9.
			float posX = UnityEngine.Random.Range(-10.0f, 8.0f);
			float posZ = UnityEngine.Random.Range(-2.5f, 2.5f);
			
			goSpaceStar.transform.localPosition = new Vector3(posX, -4.9f, posZ);
			goSpaceStar.GetComponent<CStarManager>().Action();
		}

		// 별 이미지 만들기
		int nImsi = UnityEngine.Random.Range(0, 1);
		if(nImsi != 0) return;

		float posZ2 = 0.0f;
		// nImsi picks a quadrant: 0 is right and high, 1 is right and low, 2 is left and high, and
		// 3 and 4 are left and low.
		nImsi = UnityEngine.Random.Range(0, 5);
		float posX2; 
		float posY2;


		if (nImsi == 0 || nImsi == 1) {	// 위인 경우
			posX2 = UnityEngine.Random.Range(3.0f, 7.0f);
		} else {
			posX2 = UnityEngine.Random.Range(-3.0f, -7.0f);
		}

		// y is 5.0 or -2.5. CSpaceDecosManager.Action sizes the decoration by this height, so the
		// position must be set before Action runs.
		if(nImsi == 0 || nImsi == 2) {
			posY2 = 5.0f;
		} else {
			posY2 = -2.5f;
		}
		
		// nImsi is reused here as the decoration prefab index.
		nImsi = UnityEngine.Random.Range(0, m_cObjManager.GetSpaceDecoCnt());
		GameObject goSpaceDeco = Instantiate(m_cObjManager.GetSpaceDeco(nImsi),
		                                     new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		goSpaceDeco.transform.parent = this.transform;				
		goSpaceDeco.transform.localPosition = new Vector3(posX2, posY2, posZ2);
		goSpaceDeco.GetComponent<CSpaceDecosManager> ().Action ();
	}

	/* ============================================= */
	//  우주선 생성
	/* ============================================= */
	public void CreateSpaceShip(int nType, int nLocation = 0) {
		// Type 1 is a single ship (prefab 0, speed 2 to 3) at a random x, raised to y 0.2 with z
		// 0. nLocation is not read in this branch.
		if (nType == 1) {
			GameObject goSpaceShip = Instantiate(m_cObjManager.GetSpaceShip(0), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
			goSpaceShip.transform.parent = this.transform;
			float posX = UnityEngine.Random.Range(-6.0f, 6.0f);
			goSpaceShip.transform.localPosition = new Vector3(posX, 0.2f, 0.0f);
			float speed = UnityEngine.Random.Range(2.0f, 3.0f);
			int nWay = UnityEngine.Random.Range(0, 2);
			goSpaceShip.GetComponent<CCarsManager>().Action(speed, nWay);
		} else {
			// Any other type spawns prefab 1 in pairs at x -6 and 6. Location 1 makes two pairs,
			// and each pair draws its own speed (5 to 10) and direction.
			int nOverlap = 1;
			if(nLocation == 1) 
				nOverlap = 2;

			for(int i=0; i<nOverlap; ++i) {
				float speed = UnityEngine.Random.Range(5.0f, 10.0f);
				int nWay = UnityEngine.Random.Range(0, 2);
				
				float posZ = 0.0f;
				
				// With location 0, the single pair rolls its lane. Otherwise pair 0 takes z -1.5
				// and pair 1 takes 1.5.
				if (nLocation == 0) {
					int nImsi = UnityEngine.Random.Range(0, 2);
					if (nImsi == 0) {
						posZ = -1.5f;
					} else {
						posZ = 1.5f;
					}
				} else {
					if(i == 0) {
						posZ = -1.5f;
					} else {
						posZ = 1.5f;
					}
				}

				GameObject goSpaceShip = Instantiate(m_cObjManager.GetSpaceShip(1), 
				                                     new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;					
				goSpaceShip.transform.parent = this.transform;
				goSpaceShip.transform.localPosition = new Vector3(-6.0f, 0.0f, posZ);
				goSpaceShip.GetComponent<CCarsManager>().Action(speed, nWay);
				
				GameObject goSpaceShip2 = Instantiate(m_cObjManager.GetSpaceShip(1), 
				                                      new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
				goSpaceShip2.transform.parent = this.transform;					
				goSpaceShip2.transform.localPosition = new Vector3(6.0f, 0.0f, posZ);
				goSpaceShip2.GetComponent<CCarsManager>().Action(speed, nWay);
			}
		}
	}

	/* ============================================= */
	//  로드 끄기
	/* ============================================= */
	public void DisableObject() {
		// Deactivating this object also hides every spawned child, because all of them were
		// parented to this transform. The children are not destroyed.
		gameObject.SetActive (false);
	}
}
