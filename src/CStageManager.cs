/*
 * Builds pools of road-tile instances from prefabs under Resources/Prefabs/BG and hands them out
 * to lay a road of 6.4-unit tiles along z. InitStageManager fills every pool with inactive copies
 * and must run first; InitStage then lays stages 0 to 6 and rolls a theme for each later
 * seven-stage stretch. LoadRoad puts stage n into slot n % 7 of a seven-slot ring at z = 6.4 n,
 * releasing the slot's old tile, and chooses the tile by how far along the road n is. Pool getters
 * pick among inactive tiles; themed stretches also place landmarks, a sign and a snow range.
 */
using UnityEngine;

public class CStageManager : MonoBehaviour {

    

    /// <summary>
    /// Themed pools of six rows of seven tiles; each row shares one prefab but gets its own SetInit
    /// code: 40 plus the row for ice, 50 for desert, 60 for sea, 70 for sky.
    /// </summary>
    private GameObject[][] m_goRoadIce;
    private GameObject[][] m_goRoadDesert;
    private GameObject[][] m_goRoadSea;
    private GameObject[][] m_goRoadSky;

    /// <summary>
    /// Counts the stages InitStage lays and ends at 7.
    /// </summary>
    private int m_nStageIndex;

    /// <summary>
    /// The twelve prefabs BGNormal000 to BGNormal011: index 0 serves plain, tree and house tiles, 1
    /// to 3 the drive tiles, 4 to 7 ice, desert, sea and sky, 8 space, and 9 to 11 the Eiffel
    /// pieces.
    /// </summary>
    private Object[] m_objTile = new Object[12];
    private GameObject[] m_goRoadNone = new GameObject[7];
    private GameObject[] m_goRoadTree = new GameObject[7];
    private GameObject[] m_goRoadHouse = new GameObject[7];
    /// <summary>
    /// Ten drive tiles, alternating between prefab 3 in even slots and prefab 1 in odd slots.
    /// </summary>
    private GameObject[] m_goRoadDriveNormal = new GameObject[10];
    private GameObject[] m_goRoadDriveHard = new GameObject[7];

    /// <summary>
    /// The three space pools all use prefab 8 and differ only by SetInit code: 21, then 22 or 23,
    /// then 24.
    /// </summary>
    private GameObject[] m_goRoadSpaceNone = new GameObject[7];
    private GameObject[] m_goRoadSpaceNormal = new GameObject[10];
    private GameObject[] m_goRoadSpaceHard = new GameObject[7];

    /// <summary>
    /// Theme number for each seven-stage stretch after stage 6, filled by InitStage with values
    /// below Config.GetStagesCnt().
    /// </summary>
    public int[]    m_nStageTypeIndex = new int[20];

    /// <summary>
    /// Landmarks for themes 4, 5 and 6, indexed by theme minus 4.
    /// </summary>
    public GameObject[] m_goLandMark = new GameObject[3];

    /// <summary>
    /// Ring of seven slots holding the tiles now on the road; stage n lives in slot n % 7.
    /// </summary>
    private GameObject[] m_goStage = new GameObject[7];

    /// <summary>
    /// Single instances of prefabs 9, 10 and 11, used as places 1 to 3 of an Eiffel stretch.
    /// </summary>
    private GameObject[] m_goRoadEiffel = new GameObject[3];

    private bool m_bInitSnow;
    /// <summary>
    /// Snow range along z, set to cover a whole ice stretch by LoadStageRoad.
    /// </summary>
    private float m_fSnowStart;
    private float m_fSnowFinish;

    public GameObject m_goSign;



    /// <summary>
    /// Inits the stage manager.
    /// </summary>
    public void InitStageManager ()
    {
        m_nStageTypeIndex.Initialize();

        for (int i = 0; i < m_objTile.Length; i++) {
            // Zero-pads the index to three digits, giving BGNormal000 to BGNormal011.
            string strPath = "Prefabs/BG/BGNormal" + (i).ToString("000");
            m_objTile.SetValue(Resources.Load(strPath), i);
        }

        for (int i = 0; i < m_goRoadNone.Length; i++) {
            // Plain tiles get no SetInit call, unlike every other pool except the Eiffel pieces.
            m_goRoadNone[i] = (GameObject)Instantiate(m_objTile[0], new Vector3(0f,0f,0f), Quaternion.identity);
            m_goRoadNone[i].SetActive(false);
        }

        for (int i = 0; i < m_goRoadTree.Length; i++) {
            m_goRoadTree[i] = (GameObject)Instantiate(m_objTile[0], new Vector3(0f,0f,0f), Quaternion.identity);
            m_goRoadTree[i].GetComponent<CRoadManager>().SetInit(0);
            m_goRoadTree[i].SetActive(false);
        }

        for (int i = 0; i < m_goRoadHouse.Length; i++) {
            m_goRoadHouse[i] = (GameObject)Instantiate(m_objTile[0], new Vector3(0f,0f,0f), Quaternion.identity);
            m_goRoadHouse[i].GetComponent<CRoadManager>().SetInit(1);
            m_goRoadHouse[i].SetActive(false);
        }

        int nTypeIndex = 0;
        for (int i = 0; i < m_goRoadDriveNormal.Length; i++) {
            nTypeIndex = 1;

            // Example: i = 0 uses prefab 3 with code 4, and i = 1 uses prefab 1 with code 2.
            if((i % 2) == 0) {
                nTypeIndex = 3;
            }

            m_goRoadDriveNormal[i] = (GameObject)Instantiate(m_objTile[nTypeIndex], new Vector3(0f,0f,0f), Quaternion.identity);
            m_goRoadDriveNormal[i].GetComponent<CRoadManager>().SetInit(nTypeIndex + 1);
            m_goRoadDriveNormal[i].SetActive(false);
        }

        for (int i = 0; i < m_goRoadDriveHard.Length; i++) {

            nTypeIndex = 2;

            m_goRoadDriveHard[i] = (GameObject)Instantiate(m_objTile[nTypeIndex], new Vector3(0f,0f,0f), Quaternion.identity);

            m_goRoadDriveHard[i].GetComponent<CRoadManager>().SetInit(nTypeIndex + 1);
            m_goRoadDriveHard[i].SetActive(false);
        }

        //Ice
        m_goRoadIce = new GameObject[6][];
        for (int i = 0; i < m_goRoadIce.Length; i++) {
            m_goRoadIce[i] = new GameObject[7];
            for (int j = 0; j < m_goRoadIce[i].Length; j++) {
                m_goRoadIce[i][j] = (GameObject)Instantiate(m_objTile[4], new Vector3(0f,0f,0f), Quaternion.identity);
                m_goRoadIce[i][j].GetComponent<CRoadManager>().SetInit(40 + i);
                m_goRoadIce[i][j].SetActive(false);
            }
        }

        //Desert
        m_goRoadDesert = new GameObject[6][];
        for (int i = 0; i < m_goRoadDesert.Length; i++) {
            m_goRoadDesert[i] = new GameObject[7];
            for (int j = 0; j < m_goRoadDesert[i].Length; j++) {
                m_goRoadDesert[i][j] = (GameObject)Instantiate(m_objTile[5], new Vector3(0f,0f,0f), Quaternion.identity);
                m_goRoadDesert[i][j].GetComponent<CRoadManager>().SetInit(50 + i);
                m_goRoadDesert[i][j].SetActive(false);
            }
        }

        //Sea
        m_goRoadSea = new GameObject[6][];
        for (int i = 0; i < m_goRoadSea.Length; i++) {
            m_goRoadSea[i] = new GameObject[7];
            for (int j = 0; j < m_goRoadSea[i].Length; j++) {
                m_goRoadSea[i][j] = (GameObject)Instantiate(m_objTile[6], new Vector3(0f,0f,0f), Quaternion.identity);

                m_goRoadSea[i][j].GetComponent<CRoadManager>().SetInit(60 + i);
                m_goRoadSea[i][j].SetActive(false);
            }
        }

        //Sky
        m_goRoadSky = new GameObject[6][];
        for (int i = 0; i < m_goRoadSky.Length; i++) {
            m_goRoadSky[i] = new GameObject[7];
            for (int j = 0; j < m_goRoadSky[i].Length; j++) {
                m_goRoadSky[i][j] = (GameObject)Instantiate(m_objTile[7], new Vector3(0f,0f,0f), Quaternion.identity);

                m_goRoadSky[i][j].GetComponent<CRoadManager>().SetInit(70 + i);
                m_goRoadSky[i][j].SetActive(false);
            }
        }

        //Space
        

        for (int i = 0; i < m_goRoadSpaceNone.Length; i++) {

            nTypeIndex = 21;

            m_goRoadSpaceNone[i] = (GameObject)Instantiate(m_objTile[8], new Vector3(0f,0f,0f), Quaternion.identity);

            m_goRoadSpaceNone[i].GetComponent<CRoadManager>().SetInit(nTypeIndex);
            m_goRoadSpaceNone[i].SetActive(false);
        }

        for (int i = 0; i < m_goRoadSpaceNormal.Length; i++) {

            nTypeIndex = (i % 2) + 22;

            m_goRoadSpaceNormal[i] = (GameObject)Instantiate(m_objTile[8], new Vector3(0f,0f,0f), Quaternion.identity);

            m_goRoadSpaceNormal[i].GetComponent<CRoadManager>().SetInit(nTypeIndex);
            m_goRoadSpaceNormal[i].SetActive(false);
        }

        for (int i = 0; i < m_goRoadSpaceHard.Length; i++) {

            nTypeIndex = 24;

            m_goRoadSpaceHard[i] = (GameObject)Instantiate(m_objTile[8], new Vector3(0f,0f,0f), Quaternion.identity);

            m_goRoadSpaceHard[i].GetComponent<CRoadManager>().SetInit(nTypeIndex);
            m_goRoadSpaceHard[i].SetActive(false);
        }


        //EiffelTower
        for (int i = 0; i < m_goRoadEiffel.Length; i++) {
            // Slot i takes prefab 9 + i.
            m_goRoadEiffel[i] = (GameObject)Instantiate(m_objTile[9 + i], new Vector3(0f,0f,0f), Quaternion.identity);
            m_goRoadEiffel[i].SetActive(false);
        }

    }

    /// <summary>
    /// Inits the stage.
    /// </summary>
    public void InitStage ()
    {
        

        // Stages 0 to 6 are laid before the themes are rolled; LoadRoad sends only stages 7 and up
        // to LoadStageRoad, so these first seven never read m_nStageTypeIndex.
        m_nStageIndex = 0;
        for (int i = 0; i < m_goStage.Length; i++) {
            LoadRoad(m_nStageIndex);
            m_nStageIndex++;
        }

        int prevType = 0;
        int nType = 0;

        // With at least two themes, neighbouring entries always differ: a roll equal to the
        // previous theme is raised by one and wrapped to 0. Example with 7 themes: previous 6 and
        // roll 6 gives 7, which wraps to 0. prevType starts at 0, so the first entry is then never
        // 0.
        for (int i = 0; i < m_nStageTypeIndex.Length; i++) {
            Debug.Log("Stage Cnt : " + Config.GetStagesCnt());
            nType = Random.Range(0,Config.GetStagesCnt());

            Debug.Log("RandomValue 01 : " + nType);

            if(prevType == nType) {
                nType++;
            }
            if(nType >= Config.GetStagesCnt()) {
                nType = 0;
            }

            Debug.Log("RandomValue 02 : " + nType);

            prevType = nType;
            m_nStageTypeIndex.SetValue(nType,i);
        }
    }

    /// <summary>
    /// Hides the sign and all three landmarks; LoadRoad calls this when it lays stage 0.
    /// </summary>
    public void ClearLandMarks()
    {
        if(m_goSign.activeSelf) {
            m_goSign.SetActive(false);
        }

        for (int i = 0; i < m_goLandMark.Length; i++) {
            if(m_goLandMark[i].activeSelf) {
                m_goLandMark[i].SetActive(false);
            }
        }
    }


    /// <summary>
    /// Loads the road.
    /// </summary>
    /// <param name="nStageIndex">N stage index.</param>
    public void LoadRoad (int nStageIndex)
    {
        int nRoadType = 0;
        // Example: stage 9 goes to slot 2 at z = 57.6.
        int nIndex = nStageIndex % m_goStage.Length;

        float fPoz = 6.4f * nStageIndex;

        // Stage numbers from which sky and then space tiles replace themed ones; level 0 reaches
        // them sooner, at 28 and 37.
        int nRoadSkyMinLevelChange = 35;
        int nRoadSpaceMinLevelChange = 50;
        if(CUserInfo.GetGameLevel() == 0) {
            nRoadSkyMinLevelChange = 28;
            nRoadSpaceMinLevelChange = 37;
        }

        // The slot's previous tile goes through CRoadManager.DisableObject before the slot is
        // refilled.
        if(m_goStage[nIndex] != null) {
            m_goStage[nIndex].GetComponent<CRoadManager>().DisableObject();
        }

        // Stage 0 restarts the road: the snow finish and landmarks are reset and a tree tile goes
        // first.
        if(nStageIndex == 0) {
            m_bInitSnow = false;
            m_fSnowFinish = -1f;
            m_goStage[nIndex] = GetRoadTree();
            ClearLandMarks();
        } else if(nStageIndex <= 2) {
            nRoadType = Random.Range(0,2);
            if(nRoadType == 0) {
                m_goStage[nIndex] = GetRoadTree();
            } else {
                m_goStage[nIndex] = GetRoadHouse();
            }
        } else if(nStageIndex <= 6) {
            m_goStage[nIndex] = GetRoadNormal();
        } else if(nStageIndex >= nRoadSpaceMinLevelChange) {
            m_goStage[nIndex] = GetRoadSpace();
        } else if(nStageIndex >= nRoadSkyMinLevelChange) {
            m_goStage[nIndex] = GetRoadSky();
        } else {
            // Stages from 7 up to the sky threshold take their stretch's theme.
            LoadStageRoad(nStageIndex, nIndex);
        }

        m_goStage[nIndex].transform.localPosition = new Vector3(0f,0f,fPoz);
    }



    /// <summary>
    /// Loads the stage road.
    /// </summary>
    /// <param name="nStageIndex">N stage index.</param>
    /// <param name="nIndex">N index.</param>
    public void LoadStageRoad (int nStageIndex, int nIndex)
    {
        // Stretch length in stages; both branches use 7.
        float fChangeTime = 7f;

        if(CUserInfo.GetGameLevel() == 0) {
            fChangeTime = 7f;
        }

        // Stages 7 to 13 give 1 and stages 14 to 20 give 2; the decrement maps them to entries 0
        // and 1, and later stretches shift down by one.
        int nType = (int)(nStageIndex / fChangeTime);
        if(nType > 0) {
            nType--;
        }
        // Reached from LoadRoad, nType is at most 3, since stage 34 gives 4 minus 1, so only the
        // first four theme entries are read.
        int nStageType = m_nStageTypeIndex[nType];
        int nRoadType = 0;

        // fLandMarkRoadPoz is the z of the stretch's first stage, and the sign goes half a unit
        // before it. Example: stage 10 has nType 0, so the stretch starts at 6.4 × 7 = 44.8, the z
        // of stage 7, and the sign goes at 44.3.
        float fLandMarkPoz = 6.4f * ((nType + 1) * fChangeTime) - 0.5f;
        float fLandMarkRoadPoz = 6.4f * ((nType + 1) * fChangeTime);

        // nIndex is already stage % 7 and stretches start at multiples of 7, so this is the
        // stage's place in its stretch, 0 to 6; stage 10 gives 3.
        int nStageSubIdx = nIndex % ((int)fChangeTime);
        switch(nStageType) {
            case 0:
                m_goStage[nIndex] = GetRoadNormal();
                break;
            case 1:
                m_goStage[nIndex] = GetRoadDesert();
                break;
            case 2:
                m_goStage[nIndex] = GetRoadSea();
                break;
            case 3:
                m_goStage[nIndex] = GetRoadIce();
                // It snows over the whole ice stretch.
                m_fSnowStart = fLandMarkRoadPoz;
                m_fSnowFinish = fLandMarkRoadPoz + 6.4f * fChangeTime;
                break;
            case 4:
                // Theme 4 keeps landmark 0 active and moves it 28.8 units, four and a half tiles,
                // past the stretch start.
                m_goStage[nIndex] = GetRoadCorea(nStageSubIdx);
                
                if(!m_goLandMark[0].activeSelf) {
                    m_goLandMark[0].SetActive(true);
                }
                
                fLandMarkRoadPoz = fLandMarkRoadPoz + 28.8f;
                m_goLandMark[0].transform.localPosition = new Vector3(0f,0f,fLandMarkRoadPoz);
                break;
            case 5:
                // Theme 5 is built from sea tiles by way of GetRoad.
                m_goStage[nIndex] = GetRoad(nStageType, nStageSubIdx, fLandMarkRoadPoz);
                break;
            case 6:
                m_goStage[nIndex] = GetRoadEiffelTower(nStageType, nStageSubIdx, fLandMarkRoadPoz);
                break;

        }

        // Themes 4 to 6 also show a sign just before the stretch, passing the theme number to
        // CSignManager.Show.
        if(nStageType >= 4) {
            ShowSign(nStageType,fLandMarkPoz);
        }

    }

    private void ShowSign(int nIndex, float fPoz)
    {
        if(!m_goSign.activeSelf) {
            m_goSign.SetActive(true);
        }
        m_goSign.transform.localPosition = new Vector3(0f,0f,fPoz);
        m_goSign.GetComponent<CSignManager>().Show(nIndex);
    }

    /// <summary>
    /// Maps a base theme and a tile kind to a pooled tile. Theme 0: kinds 0 and 2 give a tree tile,
    /// 1 the first free plain tile, and 3 a drive tile (normal on level 0, otherwise normal or hard
    /// at even odds). Theme 2: kinds 0 and 1 give sea row 0, and 2 and 3 a random sea row. Other
    /// themes or kinds, or a fully used plain pool, return null.
    /// </summary>
    private GameObject GetRoadType(int nStageType, int nRoadType)
    {
        GameObject goReturnGO = null;

        int nDriveIndex = 0;

        if(nStageType == 0) {
                switch(nRoadType) {
                    case 0:
                        goReturnGO = GetRoadTree();
                        break;
                    case 1:
                        for (int i = 0; i < m_goRoadNone.Length; i++) {
                            if(!m_goRoadNone[i].activeSelf) {
                                m_goRoadNone[i].SetActive(true);
                                goReturnGO = m_goRoadNone[i];
                                break;
                            }
                        }

                        break;
                    case 2:
                        goReturnGO = GetRoadTree();
                        break;
                    case 3:
                        if(CUserInfo.GetGameLevel() == 0) {
                            goReturnGO = GetRoadDriveNormal();
                        } else {
                            nDriveIndex = Random.Range(0,2);
                            if(nDriveIndex == 0) {
                                goReturnGO = GetRoadDriveNormal();    
                            } else {
                                goReturnGO = GetRoadDriveHard();
                            }
                        }
                        
                        break;
                }
        } else if(nStageType == 2) {
                switch(nRoadType) {
                    case 0:
                    case 1:
                        goReturnGO = GetRoadSea(0);
                        break;
                    case 2:
                    case 3:
                        goReturnGO = GetRoadSea();
                        break;
                }
        }

        return goReturnGO;
    }

    /// <summary>
    /// Themes 4, 5 and 6 map to landmarks 0, 1 and 2; lower themes place nothing.
    /// </summary>
    private void SetLandMark(int nStageType, float fLandMarkPoz)
    {
        int nLandMarkIdx = 0;
        if(nStageType >= 4) {
            nLandMarkIdx = nStageType - 4;

            if(!m_goLandMark[nLandMarkIdx].activeSelf) {
                m_goLandMark[nLandMarkIdx].SetActive(true);
            }
            m_goLandMark[nLandMarkIdx].transform.localPosition = new Vector3(0f,0f,fLandMarkPoz);
        }
    }

    /// <summary>
    /// Chooses by place in the stretch: 0 gives a tree tile and puts the landmark 32 units past the
    /// stretch start, 1 to 3 the Eiffel pieces in order, 4 a hard drive tile, 5 a plain tile, and 6
    /// a tree tile. Any other place is logged and returns null.
    /// </summary>
    private GameObject GetRoadEiffelTower(int nStageType, int nRoadIdx, float fLandMarkPoz)
    {
        int nRoadStageType = 0;

        switch(nRoadIdx) {
            case 0:
                float fPoz = fLandMarkPoz + 32f;
                SetLandMark(nStageType, fPoz);
                return GetRoadType(nRoadStageType, 0);
            case 1:
            case 2:
            case 3:

                // Each piece has one instance, so it is activated if needed and returned even when
                // it is already in use.
                if(!m_goRoadEiffel[nRoadIdx - 1].activeSelf) {
                    m_goRoadEiffel[nRoadIdx - 1].SetActive(true);
                }
                return m_goRoadEiffel[nRoadIdx - 1];
            case 4:
                return GetRoadDriveHard();
            case 5:
                return GetRoadType(nRoadStageType, 1);
            case 6:
                return GetRoadTree();

        }

        Debug.Log("GetRoadEiffelTower02 : " + nRoadIdx);
        
        return null;
    }

    /// <summary>
    /// Chooses by place in the stretch: place 0 sets the landmark 28.8 past the stretch start and
    /// uses kind 0, places 4 and 5 use kind 1, and the rest pick kind 2 or 3 at even odds. Theme 5
    /// is built from theme 2 (sea) tiles, and themes 4 and 6 from theme 0 tiles.
    /// </summary>
    private GameObject GetRoad(int nStageType, int nRoadIdx, float fLandMarkPoz = 0)
    {
        int nRoadStageType = 0;

        switch(nStageType) {
            case 4:
                nRoadStageType = 0;
                break;
            case 5:
                nRoadStageType = 2;
                break;
            case 6:
                break;
            default:
                nRoadStageType = nStageType;
                break;
        }

        if(nRoadIdx == 0) {
            fLandMarkPoz = fLandMarkPoz + 28.8f;
            SetLandMark(nStageType, fLandMarkPoz);
            return GetRoadType(nRoadStageType, 0);
        } else if(nRoadIdx == 4 || nRoadIdx == 5) {
            return GetRoadType(nRoadStageType, 1);
        } else {
            int nRoadType = Random.Range(0,2);
            if(nRoadType == 0) {
                // Sea asks for kind 1, its first row, instead of kind 2.
                if(nRoadStageType == 2) {
                    return GetRoadType(nRoadStageType, 1);
                } else {
                    return GetRoadType(nRoadStageType, 2);
                }
            } else {
                return GetRoadType(nRoadStageType, 3);
            }
        }
    }

    /// <summary>
    /// Gets the road corea.
    /// </summary>
    /// <returns>The road corea.</returns>
    /// <param name="nRoadIdx">N road index.</param>
    private GameObject GetRoadCorea (int nRoadIdx)
    {
        // Place 0 is a tree tile, places 4 and 5 the first free plain tile, and the others a tree
        // or drive tile at even odds; the drive tile is hard half the time except on level 0.
        if(nRoadIdx == 0) {
            return GetRoadTree();
        } else if(nRoadIdx == 4 || nRoadIdx == 5) {
            for (int i = 0; i < m_goRoadNone.Length; i++) {
                if(!m_goRoadNone[i].activeSelf) {
                    m_goRoadNone[i].SetActive(true);
                    return m_goRoadNone[i];
                }
            }
        } else {
            int nRoadType = Random.Range(0,2);
            if(nRoadType == 0) {
                return GetRoadTree();
            } else {
                if(CUserInfo.GetGameLevel() == 0) {
                    return GetRoadDriveNormal();
                } else {
                    nRoadType = Random.Range(0,2);
                    if(nRoadType == 0) {
                        return GetRoadDriveNormal();
                    } else {
                        return GetRoadDriveHard();
                    }
                }
            }
        }

        
        // Reached only when places 4 or 5 find no free plain tile; plain tile 0 is then returned
        // although it is already active.
        return m_goRoadNone[0];
    }

    /// <summary>
    /// Gets the road tree.
    /// </summary>
    /// <returns>The road tree.</returns>
    private GameObject GetRoadTree ()
    {
        // Returns the nIndex-th free tile, counting around the pool up to ten times, which works
        // out to nIndex modulo the number of free tiles. Example: with free tiles 2 and 5 and
        // nIndex 3, the counts go 0, 1, then 2, 3, so tile 5 is returned.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadTree.Length; i++) {
                if(!m_goRoadTree[i].activeSelf) {
                    if(nIndex == nCnt) {
                        
                        m_goRoadTree[i].SetActive(true);
                        return m_goRoadTree[i];
                    }
                    nCnt++;
                }
            }    
        }

        // Ten passes over even one free tile reach any nIndex below 10, so this runs only when no
        // tree tile is free; nReturnIdx then stays 0 and tile 0 is returned though already active.
        for (int i = 0; i < m_goRoadTree.Length; i++) {
            if(!m_goRoadTree[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }

        m_goRoadTree[nReturnIdx].SetActive(true);
        return m_goRoadTree[nReturnIdx];
    }

    /// <summary>
    /// Gets the road house.
    /// </summary>
    /// <returns>The road house.</returns>
    private GameObject GetRoadHouse ()
    {
        // Same round-count pick as GetRoadTree over the house pool, with the same fallback to tile
        // 0 when all are active.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;

        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadHouse.Length; i++) {
                if(!m_goRoadHouse[i].activeSelf) {
                    if(nIndex == nCnt) {
                        m_goRoadHouse[i].SetActive(true);
                        return m_goRoadHouse[i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadHouse.Length; i++) {
            if(!m_goRoadHouse[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }
        
        m_goRoadHouse[nReturnIdx].SetActive(true);
        return m_goRoadHouse[nReturnIdx];
    }

    /// <summary>
    /// Gets the road drive normal.
    /// </summary>
    /// <returns>The road drive normal.</returns>
    private GameObject GetRoadDriveNormal ()
    {
        // Same round-count pick as GetRoadTree over the ten drive tiles, so both prefabs come up.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadDriveNormal.Length; i++) {
                if(!m_goRoadDriveNormal[i].activeSelf) {
                    if(nIndex == nCnt) {
                        m_goRoadDriveNormal[i].SetActive(true);
                        return m_goRoadDriveNormal[i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadDriveNormal.Length; i++) {
            if(!m_goRoadDriveNormal[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }
        
        m_goRoadDriveNormal[nReturnIdx].SetActive(true);
        return m_goRoadDriveNormal[nReturnIdx];
    }

    /// <summary>
    /// Gets the road drive hard.
    /// </summary>
    /// <returns>The road drive hard.</returns>
    private GameObject GetRoadDriveHard ()
    {
        // Same round-count pick and fallback to tile 0 as GetRoadTree, over the hard drive pool.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadDriveHard.Length; i++) {
                if(!m_goRoadDriveHard[i].activeSelf) {
                    if(nIndex == nCnt) {
                        m_goRoadDriveHard[i].SetActive(true);
                        return m_goRoadDriveHard[i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadDriveHard.Length; i++) {
            if(!m_goRoadDriveHard[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }
        
        m_goRoadDriveHard[nReturnIdx].SetActive(true);
        return m_goRoadDriveHard[nReturnIdx];
    }

    /// <summary>
    /// Gets the road desert.
    /// </summary>
    /// <returns>The road desert.</returns>
    private GameObject GetRoadDesert()
    {
        int nIndex = 0;
        int nReturnValue = 0;
        int nCnt = 0;

        // Level 0 draws from rows 0 to 3 only; other levels draw from all six rows.
        if(CUserInfo.GetGameLevel() == 0) {
                    nIndex = Random.Range(0,(m_goRoadDesert.Length - 2));
        } else {
                    nIndex = Random.Range(0,(m_goRoadDesert.Length));    
        }
        

        nReturnValue = Random.Range(0,10);
        // Same round-count pick as GetRoadTree but within one row; a row with no free tile gives
        // null instead of tile 0.
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadDesert[nIndex].Length; i++) {
                if(!m_goRoadDesert[nIndex][i].activeSelf) {
                    if(nReturnValue == nCnt) {
                        m_goRoadDesert[nIndex][i].SetActive(true);
                        return m_goRoadDesert[nIndex][i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadDesert[nIndex].Length; i++) {
            if(!m_goRoadDesert[nIndex][i].activeSelf) {
                m_goRoadDesert[nIndex][i].SetActive(true);
                return m_goRoadDesert[nIndex][i];
            }
        }

        return null;
    }

    private GameObject GetRoadSea(int nType)
    {
        // Rows run from 0 to 5, so a higher row number returns null.
        if(nType >= m_goRoadSea.Length) {
            return null;
        }

        int nIndex = 0;
        int nReturnValue = 0;
        int nCnt = 0;

        nReturnValue = Random.Range(0,10);

        int nTypeIndex = nType;
        // On level 0, rows 4 and 5 fall back to rows 2 and 3.
        if(CUserInfo.GetGameLevel() == 0 && nTypeIndex >= 4) {
            nTypeIndex = nTypeIndex - 2;
        }

        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadSea[nTypeIndex].Length; i++) {
                if(!m_goRoadSea[nTypeIndex][i].activeSelf) {
                    if(nReturnValue == nCnt) {
                        m_goRoadSea[nTypeIndex][i].SetActive(true);
                        return m_goRoadSea[nTypeIndex][i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadSea[nTypeIndex].Length; i++) {
            if(!m_goRoadSea[nTypeIndex][i].activeSelf) {
                m_goRoadSea[nTypeIndex][i].SetActive(true);
                return m_goRoadSea[nTypeIndex][i];
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the road sea.
    /// </summary>
    /// <returns>The road sea.</returns>
    private GameObject GetRoadSea()
    {
        int nIndex = 0;
        int nReturnValue = 0;
        int nCnt = 0;

        // Picks a row by the same level rule as GetRoadDesert, then leaves the tile choice to
        // GetRoadSea(int).
        if(CUserInfo.GetGameLevel() == 0) {
                    nIndex = Random.Range(0,(m_goRoadSea.Length - 2));
        } else {
                    nIndex = Random.Range(0,(m_goRoadSea.Length));    
        }
        
        
        nReturnValue = Random.Range(0,10);

        return GetRoadSea(nIndex);
    }

    /// <summary>
    /// Gets the road sky.
    /// </summary>
    /// <returns>The road sky.</returns>
    private GameObject GetRoadSky()
    {
        int nIndex = 0;
        int nReturnValue = 0;
        int nCnt = 0;
        // On level 0, a nonzero row becomes row 0 one time in three, so row 0 comes up half the
        // time and rows 1 to 3 a sixth each.
        if(CUserInfo.GetGameLevel() == 0) {
                    nIndex = Random.Range(0,(m_goRoadSky.Length - 2));
                    if(nIndex != 0) {
                        int nRandom = Random.Range(0,3);
                        if(nRandom == 0) {
                            nIndex = 0;
                        }
                    }
        } else {
                    nIndex = Random.Range(0,(m_goRoadSky.Length));    
        }
        
        
        nReturnValue = Random.Range(0,10);
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadSky[nIndex].Length; i++) {
                if(!m_goRoadSky[nIndex][i].activeSelf) {
                    if(nReturnValue == nCnt) {
                        m_goRoadSky[nIndex][i].SetActive(true);
                        return m_goRoadSky[nIndex][i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadSky[nIndex].Length; i++) {
            if(!m_goRoadSky[nIndex][i].activeSelf) {
                m_goRoadSky[nIndex][i].SetActive(true);
                return m_goRoadSky[nIndex][i];
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the road ice.
    /// </summary>
    /// <returns>The road ice.</returns>
    private GameObject GetRoadIce ()
    {
        int nIndex = 0;
        int nReturnValue = 0;
        int nCnt = 0;

        // Level 0 draws from rows 0 to 3 only; other levels draw from all six.
        if(CUserInfo.GetGameLevel() == 0) {
                    nIndex = Random.Range(0,(m_goRoadIce.Length - 2));
        } else {
                    nIndex = Random.Range(0,(m_goRoadIce.Length));    
        }
        

        nReturnValue = Random.Range(0,10);
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadIce[nIndex].Length; i++) {
                if(!m_goRoadIce[nIndex][i].activeSelf) {
                    if(nReturnValue == nCnt) {
                        m_goRoadIce[nIndex][i].SetActive(true);
                        return m_goRoadIce[nIndex][i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadIce[nIndex].Length; i++) {
            if(!m_goRoadIce[nIndex][i].activeSelf) {
                m_goRoadIce[nIndex][i].SetActive(true);
                return m_goRoadIce[nIndex][i];
            }
        }

        return null;
    }





    /// <summary>
    /// Gets the road normal.
    /// </summary>
    /// <returns>The road normal.</returns>
    private GameObject GetRoadNormal ()
    {
        // Roll 0 to 4: 0 is tree, 1 house, 2 and 3 normal drive, and 4 hard drive (normal on level
        // 0), so normal drive tiles come up at least 40% of the time.
        int nType = Random.Range(0,(5));
        if(nType == 0) {
            return GetRoadTree();
        } else if(nType == 1) {   
            return GetRoadHouse();
        } else if(nType == 4) {
            if(CUserInfo.GetGameLevel() == 0) {
                return GetRoadDriveNormal();
            } else {
                return GetRoadDriveHard();    
            }
            
        }else {
            return GetRoadDriveNormal();
        }
    }

    /// <summary>
    /// Gets the road space.
    /// </summary>
    /// <returns>The road space.</returns>
    private GameObject GetRoadSpace()
    {
        // Roll 0 to 3: 0 is plain space, 1 and 2 normal space, and 3 hard space (plain on level
        // 0).
        int nType = Random.Range(0,4);
        if(nType == 0) {
            return GetRoadSpaceNone();
        } else if(nType == 3){
            if(CUserInfo.GetGameLevel() == 0) {
                return GetRoadSpaceNone();
            } else {
                return GetRoadSpaceHard();
            }
        } else {
            return GetRoadSpaceNormal();
        }
    }

    private GameObject GetRoadSpaceNone()
    {
        // Same round-count pick and fallback to tile 0 as GetRoadTree, over the plain space pool.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadSpaceNone.Length; i++) {
                if(!m_goRoadSpaceNone[i].activeSelf) {
                    if(nIndex == nCnt) {
                        m_goRoadSpaceNone[i].SetActive(true);
                        return m_goRoadSpaceNone[i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadSpaceNone.Length; i++) {
            if(!m_goRoadSpaceNone[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }
        
        m_goRoadSpaceNone[nReturnIdx].SetActive(true);
        return m_goRoadSpaceNone[nReturnIdx];
    }

    private GameObject GetRoadSpaceNormal()
    {
        // Same pick over ten tiles alternating codes 22 and 23.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadSpaceNormal.Length; i++) {
                if(!m_goRoadSpaceNormal[i].activeSelf) {
                    if(nIndex == nCnt) {
                        m_goRoadSpaceNormal[i].SetActive(true);
                        return m_goRoadSpaceNormal[i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadSpaceNormal.Length; i++) {
            if(!m_goRoadSpaceNormal[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }
        
        m_goRoadSpaceNormal[nReturnIdx].SetActive(true);
        return m_goRoadSpaceNormal[nReturnIdx];
    }

    private GameObject GetRoadSpaceHard()
    {
        // Same pick and fallback over the hard space pool.
        int nIndex = Random.Range(0,10);
        int nCnt = 0;
        int nReturnIdx = 0;
        for (int j = 0; j < 10; j++) {
            for (int i = 0; i < m_goRoadSpaceHard.Length; i++) {
                if(!m_goRoadSpaceHard[i].activeSelf) {
                    if(nIndex == nCnt) {
                        m_goRoadSpaceHard[i].SetActive(true);
                        return m_goRoadSpaceHard[i];
                    }
                    nCnt++;
                }
            }
        }

        for (int i = 0; i < m_goRoadSpaceHard.Length; i++) {
            if(!m_goRoadSpaceHard[i].activeSelf) {
                nReturnIdx = i;
                break;
            }
        }
        
        m_goRoadSpaceHard[nReturnIdx].SetActive(true);
        return m_goRoadSpaceHard[nReturnIdx];
    }

    /// <summary>
    /// Z where the last loaded ice stretch begins.
    /// </summary>
    public float GetSnowStartDistance ()
    {
        return (m_fSnowStart);
    }

    /// <summary>
    /// Z where the last loaded ice stretch ends, or -1 after stage 0 until an ice stretch loads.
    /// </summary>
    public float GetSnowFinishDistance ()
    {
        return (m_fSnowFinish);
    }
}
