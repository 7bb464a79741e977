/*
 * Runs one play level: it sizes the camera, scrolls its own background, adds decorative background
 * objects, and releases enemy waves from a per-level table. Start reads the selected level, picks
 * the background material and the wave table, and creates the panel and the hero. Update then runs
 * a wave tick every 51 frames that spawns one round at a time, and it calls winGame once every
 * round is out and no enemy remains. Other objects reach this script through the static Instance
 * to end the game (winGame, loseGame), drop a bomb (tiraBomba) or leave (kill). gameEnd lets each
 * end path run at most once, and the static gPaused stops all per-frame work.
 */
using UnityEngine;

[System.Serializable]
public class background : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. It is the single scene-wide reference through which other scripts call back
    /// into this level.
    /// </summary>
    public static background Instance = null;
    /// <summary>
    /// Loop counter shared by every spawn loop in Update; because it is a field, each loop resets
    /// it to 0 itself.
    /// </summary>
    private int i = 0;
    /// <summary>
    /// World units the background moves down per frame. At 1 unit and 50 frames per second, a full
    /// 1136-unit wrap takes about 23 seconds.
    /// </summary>
    private float speed = 1;
    /// <summary>
    /// Static, so it outlives scene loads; Start clears it, and Update returns at once while it is
    /// 1.
    /// </summary>
    public static byte gPaused;
    public Material img1 = null;
    public Material img2 = null;
    public Material img3 = null;
    public AudioClip winSnd = null;
    public AudioClip loseSnd = null;
    public Transform nExplo = null;
    public Transform nEne = null;
    public Transform nHero = null;
    public Transform backB = null;
    public Transform panelMC = null;
    public Transform newWinDiag = null;
    public Transform newLoseDiag = null;
    public AudioClip bombSnd = null;
    public Transform newEne = null;
    public Transform newBgO = null;
    public Transform newEndDiag = null;
    public Transform elHeroe = null;
    public panel elPanel = null;
    /// <summary>
    /// Frames left until the next decorative background object; at 0, Update spawns one and draws a
    /// new delay.
    /// </summary>
    private int backgTimer = 0;
    public heroe myHero = null;
    public int level = 1;
    /// <summary>
    /// Stays 0 until a win or a loss sets it to 1. That blocks the other end path and stops new
    /// wave ticks.
    /// </summary>
    public byte gameEnd;
    public byte heroDead;
    GameObject loadingMC = null;
    // 1:NUBOSO | 2:sincloud | 3:nocturno
    int[] levelBGs = { 2, 2, 1, 3, 2, 1, 2, 2, 1, 3, 2, 1, 1, 3, 2 };
    /// <summary>
    /// Background variant 1, 2 or 3 taken from levelBGs; it picks the material and is passed to
    /// every backObj.
    /// </summary>
    public int lvlBG = 1;
    /// <summary>
    /// Frames until the next wave tick. It starts at 10, so the first round appears about a fifth
    /// of a second in; after a win it is set to -1 and counts down away from 0.
    /// </summary>
    private int eneTimer = 10;
    /// <summary>
    /// Ticks to wait before the next round, loaded from column 2 of a round row.
    /// </summary>
    private int sigR = 0;
    /// <summary>
    /// Index of the next row in myLvl; tRounds is how many rows the level has.
    /// </summary>
    private int cRon = 0;
    private int tRounds = 0;
    /// <summary>
    /// Placeholder until Start replaces it with the selected level's rows.
    /// </summary>
    private int[][] myLvl = new int[][] { new int[4] };
    /// <summary>
    /// rTipo, rCant and rEsc hold columns 0, 1 and 3 of the round being spawned.
    /// </summary>
    private int rTipo = 0;
    private int rCant = 0;
    private int rEsc = 0;
    private int iX;
    private int iY;
    /// <summary>
    /// Spacing between planes in a formation, in world units; half of it (35) sets the edge limits
    /// of the row loops.
    /// </summary>
    private int planeH = 70;
    private int planeW = 70;
    /// <summary>
    /// Live enemies counted by creaEnemy. Update wins only when this is 0 and cuts round delays
    /// short when it is 3 or less, so any code that removes an enemy has to decrement it.
    /// </summary>
    public int totalEnemies = 0;
    /// <summary>
    /// Bombs left; tiraBomba spends one per call and does nothing at 0.
    /// </summary>
    public int nBombs = 1;
    // niveles:{ {x}->tipo aviones, {y}->cant aviones, {z}->TIRO aviones, {w}->trayectoria }
    // 0:arriba,centrado 1:vuelo vertical,izq 2:vuelo vertical,der 3:vuelo vertical,centrado 4:vuelo horizontal,arriba
    // 5:vuelo horizontal,arriba 6:vuelo diagonal,arriba 7:vuelo diagonal,arriba _/-  8: vuelo zigzag, l->r  9: zigzag r->l
    // 10: vuelo horizontal, centrado 11: zigzag izq->der 12: zigzag der->izq 13: horizontal,centrado 14: horizontal,arriba 15: horizontal,abajo
    UnityScript.Lang.Array levels = new int[][][] { 
        new int[][] { new int[] {1,5,15,6},new int[] {3,3,15,2},new int[] {2,3,13,8},new int[] {1,4,15,0},new int[] {5,1,10,11},new int[] {2,2,17,0},new int[] {4,5,15,5},new int[] {2,5,15,2},new int[] {3,5,15,7},new int[] {7,3,15,7},new int[] {3,6,15,3},new int[] {6,3,15,3} },
        new int[][] { new int[] {3,2,15,8},new int[] {4,2,15,1},new int[] {6,4,15,3},new int[] {7,2,15,12},new int[] {8,3,15,8},new int[] {4,5,15,5},new int[] {2,5,15,11},new int[] {4,5,15,2},new int[] {7,3,15,4},new int[] {6,2,15,9},new int[] {9,1,15,5},new int[] {8,2,15,2},new int[] {4,2,15,6},new int[] {5,5,15,8},new int[] {5,3,15,4},new int[] {4,4,15,6},new int[] {6,3,15,10},new int[] {9,2,15,11},new int[] {7,2,15,5},new int[] {6,3,15,12} },
        new int[][] { new int[] {5,3,15,11},new int[] {7,2,15,2},new int[] {6,4,15,5},new int[] {9,3,15,7},new int[] {8,3,15,12},new int[] {6,5,15,11},new int[] {2,7,15,12},new int[] {4,5,15,5},new int[] {9,3,15,0},new int[] {7,2,15,4},new int[] {10,1,15,3},new int[] {8,2,15,8},new int[] {10,2,15,3},new int[] {5,5,15,5},new int[] {7,3,15,8},new int[] {9,4,15,12},new int[] {8,3,15,13},new int[] {10,2,15,12},new int[] {7,4,15,11},new int[] {6,5,15,13} },
        // nivel 4:
        new int[][] { new int[] {7,7,12,6},new int[] {9,5,12,3},new int[] {8,6,12,4},new int[] {10,4,12,0},new int[] {7,5,12,6},new int[] {5,7,12,4},new int[] {8,6,12,14},new int[] {12,2,12,0},new int[] {9,5,12,4},new int[] {10,4,12,14},new int[] {8,7,12,12},new int[] {11,4,12,5},new int[] {7,7,12,6},new int[] {6,8,12,3},new int[] {11,5,12,0},new int[] {9,6,12,6},new int[] {12,4,12,8},new int[] {10,5,12,11},new int[] {8,8,12,5},new int[] {9,6,12,7} },
        new int[][] { new int[] {8,5,12,6},new int[] {9,7,12,9},new int[] {12,4,12,10},new int[] {7,7,12,2},new int[] {10,5,12,7},new int[] {13,4,12,12},new int[] {11,5,12,5},new int[] {8,8,12,1},new int[] {14,2,12,6},new int[] {10,5,12,5},new int[] {12,3,12,4},new int[] {9,6,12,0},new int[] {13,4,12,6},new int[] {12,5,12,15},new int[] {15,2,12,2},new int[] {10,6,12,5},new int[] {11,7,12,7},new int[] {14,4,12,14},new int[] {13,5,12,13} },
        new int[][] { new int[] {9,5,12,8},new int[] {13,2,12,13},new int[] {12,4,12,11},new int[] {16,2,12,4},new int[] {14,3,12,15},new int[] {9,7,12,4},new int[] {14,6,12,8},new int[] {14,4,12,8},new int[] {15,3,12,10},new int[] {13,5,12,4},new int[] {12,6,12,6},new int[] {10,4,12,0},new int[] {13,2,12,5},new int[] {14,6,12,10},new int[] {12,7,12,11},new int[] {13,7,12,6},new int[] {11,5,12,0},new int[] {13,3,12,4} },
        // nivel 7:
        new int[][] { new int[] {13,5,12,5},new int[] {15,4,12,11},new int[] {12,7,12,13},new int[] {16,3,12,6},new int[] {14,5,12,13},new int[] {11,7,12,4},new int[] {13,6,12,12},new int[] {16,4,12,13},new int[] {17,3,12,11},new int[] {15,5,12,5},new int[] {14,6,12,7},new int[] {10,9,12,0},new int[] {16,5,12,7},new int[] {15,6,12,13},new int[] {13,7,12,13},new int[] {14,7,12,8},new int[] {13,5,12,7},new int[] {15,3,12,6} },
        new int[][] { new int[] {14,5,12,2},new int[] {16,5,12,2},new int[] {14,5,12,0},new int[] {15,5,12,4},new int[] {18,5,12,14},new int[] {13,5,12,13},new int[] {17,5,12,0},new int[] {15,5,12,12},new int[] {16,5,12,12},new int[] {17,5,12,0},new int[] {18,5,12,7},new int[] {19,5,12,12},new int[] {16,5,12,15},new int[] {14,5,12,0},new int[] {17,5,12,12},new int[] {15,5,12,8},new int[] {18,5,12,5},new int[] {16,5,12,5},new int[] {14,5,12,12},new int[] {17,5,12,6} },
        // nivel 9:
        new int[][] { new int[] {17,6,12,1},new int[] {18,5,12,5},new int[] {19,4,12,3},new int[] {20,4,12,6},new int[] {22,3,12,2},new int[] {21,5,12,6},new int[] {18,6,12,11},new int[] {23,3,12,15},new int[] {19,5,12,8},new int[] {21,4,12,9},new int[] {22,3,12,7},new int[] {17,5,12,0},new int[] {23,4,12,7},new int[] {19,5,12,3},new int[] {18,6,12,2},new int[] {20,5,12,8},new int[] {22,6,12,14},new int[] {23,5,12,12},new int[] {17,8,12,0},new int[] {20,5,12,4},new int[] {22,5,12,8} },
        // nivel 10:
        new int[][] { new int[] {19,5,12,9},new int[] {21,5,12,12},new int[] {22,5,12,8},new int[] {24,5,12,3},new int[] {20,5,12,6},new int[] {19,5,12,6},new int[] {21,5,12,4},new int[] {23,5,12,10},new int[] {21,5,12,5},new int[] {22,5,12,13},new int[] {23,5,12,15},new int[] {24,4,12,9},new int[] {27,1,12,9},new int[] {22,5,12,3},new int[] {24,5,12,5},new int[] {24,5,12,7},new int[] {22,5,12,14},new int[] {21,5,12,5},new int[] {25,1,12,6},new int[] {24,5,12,3} },
        // nivel 11:
        new int[][] { new int[] {20,5,12,4},new int[] {23,5,12,10},new int[] {22,5,12,8},new int[] {26,5,12,5},new int[] {21,5,12,8},new int[] {23,5,12,9},new int[] {24,5,12,7},new int[] {26,5,12,13},new int[] {24,5,12,11},new int[] {22,5,12,12},new int[] {23,5,12,4},new int[] {24,5,12,7},new int[] {28,1,12,9},new int[] {25,5,12,8},new int[] {26,5,12,4},new int[] {25,5,12,6},new int[] {24,5,12,15},new int[] {24,5,12,3},new int[] {28,1,12,4},new int[] {25,5,12,6} },
        new int[][] { new int[] {27,5,12,3},new int[] {26,5,12,2},new int[] {25,5,12,5},new int[] {28,5,12,14},new int[] {26,5,12,15},new int[] {24,5,12,12},new int[] {29,5,12,11},new int[] {27,5,12,3},new int[] {30,5,12,1},new int[] {28,5,12,11},new int[] {27,5,12,10},new int[] {29,5,12,12},new int[] {26,5,12,13},new int[] {27,5,12,10},new int[] {51,3,15,0},new int[] {30,5,12,8},new int[] {28,5,12,7},new int[] {29,5,12,6},new int[] {30,5,12,5},new int[] {28,5,12,9},new int[] {27,5,12,10} },
        new int[][] { new int[] {28,8,12,3},new int[] {30,7,12,0},new int[] {31,6,12,2},new int[] {29,7,12,6},new int[] {32,5,12,3},new int[] {31,4,12,8},new int[] {28,7,12,10},new int[] {33,4,12,3},new int[] {30,7,12,9},new int[] {34,4,12,11},new int[] {32,6,12,12},new int[] {31,6,12,14},new int[] {33,4,12,13},new int[] {28,6,12,15},new int[] {29,7,12,6},new int[] {31,5,12,3},new int[] {30,7,12,2},new int[] {32,6,12,6},new int[] {34,4,12,4},new int[] {33,5,12,3},new int[] {34,5,12,5},new int[] {32,6,12,6} },
        // Nivel 14
        new int[][] { new int[] {35,3,17,0},new int[] {33,5,17,4},new int[] {32,7,17,4},new int[] {34,6,15,6},new int[] {36,4,15,10},new int[] {35,5,17,13},new int[] {34,6,15,6},new int[] {37,5,17,0},new int[] {33,6,17,3},new int[] {32,7,15,0},new int[] {34,5,18,7},new int[] {36,3,16,4},new int[] {35,5,18,5},new int[] {38,2,12,3},new int[] {36,5,12,0},new int[] {38,3,12,11},new int[] {37,4,12,12},new int[] {34,6,12,13},new int[] {36,5,12,14},new int[] {35,6,12,15},new int[] {37,5,12,0},new int[] {38,4,22,1} },
        // Nivel 15
        new int[][] { new int[] {39,5,21,6},new int[] {38,6,21,3},new int[] {37,7,21,5},new int[] {40,6,21,8},new int[] {41,5,21,6},new int[] {38,7,21,4},new int[] {36,8,21,6},new int[] {40,5,21,8},new int[] {37,6,21,3},new int[] {41,5,21,4},new int[] {42,4,21,5},new int[] {40,5,21,6},new int[] {39,6,21,7},new int[] {41,4,21,0},new int[] {38,5,21,1},new int[] {37,7,21,2},new int[] {36,8,21,13},new int[] {39,5,21,9},new int[] {40,4,21,12},new int[] {35,8,21,8},new int[] {41,5,21,4},new int[] {40,6,21,6},new int[] {42,6,21,10} }
    };
    void Awake()
    {
        Application.targetFrameRate = 50;
        // Sizes the view so it is about 640 world units wide on any screen. 640000 / Screen.width
        // is integer division, so c is truncated. Example: 640x1136 gives c = 1000 and a size of
        // 568.
        float c = 640000 / Screen.width, CameraSize = (Screen.height * c) / 2000f;
        Camera.main.orthographicSize = CameraSize;
        // Moves the camera so the bottom edge of the view sits at y = -568 at every height.
        // Example: 640x960 gives a view 960 units tall, centered at -88.
        float nY = -(1136 - (Screen.height * c / 1000)) / 2;
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, nY, Camera.main.transform.position.z);
        Instance = this;
        loadingMC = GameObject.Find("loadingMC");
        // Hidden at start; only showLoading turns it back on.
        loadingMC.SetActive(false);
    }
    public void kill()
    {
        // Shows the loading overlay and switches to menu music before the level-select scene is
        // loaded.
        showLoading();
        musicScript.Instance.playMenuM();
        Application.LoadLevel("levelSel");
    }
    void Start()
    {
        musicScript.Instance.playGameM();
        // Cleared here because a pause set in an earlier scene would otherwise freeze Update.
        gPaused = 0;
        // levelSelect.levelNum is 1-based. levelBGs and levels each have 15 entries, so only
        // levels 1 to 15 index them. Example: level 4 gives levelBGs[3] = 3, which selects img3.
        level = levelSelect.levelNum;
        lvlBG = levelBGs[level - 1];
        switch (lvlBG)
        {
            case (1):
                GetComponent<Renderer>().material = img1;
                break;
            case (2):
                GetComponent<Renderer>().material = img2;
                break;
            case (3):
                GetComponent<Renderer>().material = img3;
                break;
        }
        // Places four background objects at fixed spots so the screen is not bare before Update's
        // timer adds more.
        Transform newBack = (Transform)Instantiate(backB, new Vector3(0, 0, 0), Quaternion.identity);
        newBack.transform.position = new Vector3(90, 70, newBack.transform.position.z);
        ((backObj)(newBack.GetComponent(typeof(backObj)))).init(lvlBG);
        newBack = (Transform)Instantiate(backB, new Vector3(0, 0, 0), Quaternion.identity);
        newBack.transform.position = new Vector3(-190, -160, newBack.transform.position.z);
        ((backObj)(newBack.GetComponent(typeof(backObj)))).init(lvlBG);
        newBack = (Transform)Instantiate(backB, new Vector3(0, 0, 0), Quaternion.identity);
        newBack.transform.position = new Vector3(-190, 500, newBack.transform.position.z);
        ((backObj)(newBack.GetComponent(typeof(backObj)))).init(lvlBG);
        newBack = (Transform)Instantiate(backB, new Vector3(0, 0, 0), Quaternion.identity);
        newBack.transform.position = new Vector3(200, 310, newBack.transform.position.z);
        ((backObj)(newBack.GetComponent(typeof(backObj)))).init(lvlBG);
        // newBack is reused for the panel instance, which receives this script through init.
        newBack = (Transform)Instantiate(panelMC, new Vector3(0, 0, 0), Quaternion.identity);
        ((panel)(newBack.GetComponent(typeof(panel)))).init(this);
        // The hero's plane comes from the saved "hPlane" value, or 1 if none is saved.
        elHeroe = (Transform)Instantiate(nHero, new Vector3(0, 0, 0), Quaternion.identity);
        myHero = (heroe)(elHeroe.GetComponent(typeof(heroe)));
        ((heroe)(elHeroe.GetComponent(typeof(heroe)))).init(PlayerPrefs.GetInt("hPlane", 1), this);
        // levels is an untyped Array, so the row set has to be cast back to int[][].
        myLvl = (int[][])levels[level - 1];
        tRounds = myLvl.GetLength(0); // numero de rondas
    }
    public void winGame()
    {
        // Guard against repeat calls and against winning after a loss.
        if (gameEnd == 0)
        {
            // "cLvl" only rises. Replaying level 3 after clearing level 5 leaves it at 5.
            if (level > PlayerPrefs.GetInt("cLvl", 0)) PlayerPrefs.SetInt("cLvl", level);
            PlayerPrefs.Save();
            gameEnd = 1;
            musicScript.Instance.stopMusic();
            AudioSource.PlayClipAtPoint(winSnd, Camera.main.transform.position);
            // The win dialog instance is stored in newLoseDiag. loseGame cannot use that field
            // afterwards because gameEnd is already 1.
            newLoseDiag = (Transform)Instantiate(newWinDiag, new Vector3(0, 0, 0), Quaternion.identity);
            // Logs kills against spawns; this script only raises bornEnemies and never changes
            // killedEnemies.
            Debug.Log("Level: " + level + ": " + killedEnemies + "/" + bornEnemies);
        }
    }
    public void updateMoney()
    {
        // Adds the hero's coins to the saved total. Every call adds them again, so it should run
        // once per game; here loseGame calls it and winGame does not.
        int nMoney = ((heroe)(elHeroe.GetComponent(typeof(heroe)))).coins + PlayerPrefs.GetInt("money", 0);
        PlayerPrefs.SetInt("money", nMoney);
        PlayerPrefs.Save();
    }
    public void loseGame()
    {
        if (gameEnd == 0)
        {
            // Marks the hero dead before the end state is set.
            heroDead = 1;
            updateMoney();
            gameEnd = 1;
            musicScript.Instance.stopMusic();
            AudioSource.PlayClipAtPoint(loseSnd, Camera.main.transform.position);
            // Replaces the lose prefab reference with the new instance. The gameEnd guard keeps
            // this to one call.
            newLoseDiag = (Transform)Instantiate(newLoseDiag, new Vector3(0, 0, 0), Quaternion.identity);
        }
    }

    public void showLoading()
    {
        loadingMC.SetActive(true);
    }

    public void tiraBomba()
    {
        // With no bombs left the call does nothing, so no panel update, sound or kills happen.
        if (nBombs > 0)
        {
            nBombs--;
            elPanel.setBombs(nBombs);
            // Twenty-five explosion effects at random points, x from -280 to 279 and y from -400
            // to 299 (integer Random.Range excludes the maximum).
            for (int c = 0; c < 25; c++) Instantiate(nExplo, new Vector3(Random.Range(-280, 280), Random.Range(-400, 300), 0), transform.rotation);
            AudioSource.PlayClipAtPoint(bombSnd, Camera.main.transform.position);
            GameObject[] enemiesX = GameObject.FindGameObjectsWithTag("Enemy");
            // Passed with every enemy kill message; enemy bullets get the same message without an
            // argument.
            byte yaMurio = 1;
            for (int c = 0; c < enemiesX.Length; c++)
            {
                // SendMessage uses its default options here, so Unity logs an error for any tagged
                // object that has no kill method.
                enemiesX[c].SendMessage("kill", yaMurio);
            };
            enemiesX = GameObject.FindGameObjectsWithTag("EnemyBullet");
            for (int c = 0; c < enemiesX.Length; c++)
            {
                enemiesX[c].SendMessage("kill");
            };
        }
    }

    public void creaEnemy(int tipo, int _x, int _y, int tray)
    {
        // Types above 50 spawn nothing. The type-51 row in level 12 therefore still takes up a
        // round and its delay but adds no enemies.
        if (tipo > 50) return;
        // Position (0, 0) means a random x from -280 to 279 at y = 650. Pattern 3 passes x = 0
        // with a nonzero y, so it keeps a fixed column.
        if (_x == 0 && _y == 0) newEne = (Transform)Instantiate(nEne, new Vector3(Random.Range(-280, 280), 650, 0), Quaternion.identity);
        else newEne = (Transform)Instantiate(nEne, new Vector3(_x, _y, 0), Quaternion.identity);
        ((enemy)(newEne.GetComponent(typeof(enemy)))).init(tipo, this, tray);
        // Both counters rise together; only totalEnemies is expected to drop as enemies leave.
        totalEnemies++;
        bornEnemies++;
    }
    // Update is called once per frame
    void Update()
    {
        // While paused, wave ticks, background objects and scrolling all stop.
        if (gPaused == 1) return;
        // A tick runs when eneTimer reaches 0 and resets it to 50, so ticks come every 51 frames.
        // Once gameEnd is set, the else branch only counts down.
        if (eneTimer == 0 && gameEnd == 0)
        {
            eneTimer = 50;
            if (cRon < tRounds)
            {
                // A round spawns when its wait has run out. It then loads that row's wait, so the
                // next round waits at least two ticks.
                if (sigR <= 0)
                {
                    sigR = myLvl[cRon][2];
                    rTipo = myLvl[cRon][0];
                    rCant = myLvl[cRon][1];
                    rEsc = myLvl[cRon][3];
                    if (rEsc == 0)
                    {
                        // Each loop runs rCant + 1 times, so a count of 5 gives six enemies unless
                        // an edge check breaks out early.
                        for (i = 0; i <= rCant; i++) creaEnemy(rTipo, 0, 0, 0);
                    }
                    else if (rEsc == 1)
                    {
                        // Columns (patterns 1 to 3) stack planes upward from y = 650, 70 units
                        // apart.
                        iY = 650;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, -230, iY, 0);
                            iY = iY + (planeH);
                        }
                    }
                    else if (rEsc == 2)
                    {
                        iY = 650;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, 230, iY, 0);
                            iY = iY + (planeH);
                        }
                    }
                    else if (rEsc == 3)
                    {
                        iY = 650;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, 0, iY, 0);
                            iY = iY + (planeH);
                        }
                    }
                    else if (rEsc == 4)
                    {
                        // Rows from x = -230 step right 70 units and stop once x passes 245: -230
                        // to 190 gives at most seven planes. Pattern 5 mirrors this from the
                        // right.
                        iX = -230;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, 650, 0);
                            iX = iX + (planeW);
                            if (iX > (280 - planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 5)
                    {
                        iX = 230;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, 650, 0);
                            iX = iX - (planeW);
                            if (iX < (-280 + planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 6)
                    {
                        // Diagonals step x by 70 and y up by 70 each plane, so the same
                        // seven-plane limit applies.
                        iX = 230;
                        iY = 650;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, iY, 0);
                            iX = iX - (planeW);
                            iY = iY + (planeH);
                            if (iX < (-280 + planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 7)
                    {
                        iX = -230;
                        iY = 650;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, iY, 0);
                            iX = iX + (planeW);
                            iY = iY + (planeH);
                            if (iX > (280 - planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 8)
                    {
                        // Side entries start at x = -380 or 380 and y = 350, then step down 70.
                        // Pattern 8 stops below y = -465, so at most twelve planes reach -420.
                        iY = 420 - planeH;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, -380, iY, 1);
                            iY = iY - (planeH);
                            if (iY < (-500 + planeH / 2)) { break; }
                        }
                    }
                    else if (rEsc == 9)
                    {
                        iY = 420 - planeH;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, 380, iY, 2);
                            iY = iY - (planeH);
                            // This pattern stops below -535 instead of -465.
                            if (iY < (-500 - planeH / 2)) { break; }
                        }
                    }
                    else if (rEsc == 10)
                    {
                        // Centers the row: a count of 5 starts at -175 and spans -175 to 175. From
                        // a count of 7 up the start is held at -230.
                        iX = -(rCant * planeW) / 2;
                        if (iX < -230) iX = -230;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, 650, 5);
                            iX = iX + planeW;
                            if (iX > (280 - planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 11)
                    {
                        iY = 420 - planeH;
                        for (i = 0; i <= rCant; i++)
                        {
                            // Patterns 8 to 12 and 14, 15 pass a trajectory code to enemy.init;
                            // all other patterns pass 0.
                            creaEnemy(rTipo, -380, iY, 6);
                            iY = iY - (planeH);
                            if (iY < (-500 + planeH / 2)) { break; }
                        }
                    }
                    else if (rEsc == 12)
                    {
                        iY = 420 - planeH;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, 380, iY, 7);
                            iY = iY - (planeH);
                            if (iY < (-500 + planeH / 2)) { break; }
                        }
                    }
                    else if (rEsc == 13)
                    {
                        iX = -(rCant * planeW) / 2;
                        if (iX < -230) iX = -230;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, 650, 0);
                            iX = iX + (planeW);
                            if (iX > (280 - planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 14)
                    {
                        iX = -(rCant * planeW) / 2;
                        if (iX < -230) iX = -230;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, 650, 4);
                            iX = iX + (planeW);
                            if (iX > (280 - planeW / 2)) { break; }
                        }
                    }
                    else if (rEsc == 15)
                    {
                        iX = -(rCant * planeW) / 2;
                        if (iX < -230) iX = -230;
                        for (i = 0; i <= rCant; i++)
                        {
                            creaEnemy(rTipo, iX, 650, 3);
                            iX = iX + (planeW);
                            if (iX > (280 - planeW / 2)) { break; }
                        }
                    }
                    // The round advances even if rEsc matches no pattern, in which case nothing
                    // spawns for it.
                    cRon++;
                }
                else
                {
                    // With 3 or fewer enemies alive, the wait is dropped and the next round spawns
                    // on the next tick. Example: a wait of 15 with 10 alive counts down one per
                    // tick.
                    if (totalEnemies <= 3) sigR = 0; else sigR--;
                }
            }
            else
            {
                // All rounds are out; the level is won only when no counted enemy remains.
                if (totalEnemies == 0)
                {
                    // Keeps eneTimer away from 0 so the win branch does not run again.
                    eneTimer = -1;
                    winGame();
                };
            }
        }
        else eneTimer--;
        if (backgTimer == 0)
        {
            newBgO = (Transform)Instantiate(backB, new Vector3(0, 0, 0), Quaternion.identity);
            ((backObj)(newBgO.GetComponent(typeof(backObj)))).init(lvlBG);
            // Next object after 30 to 149 frames.
            backgTimer = Random.Range(30, 150);
        }
        else backgTimer--;
        // Scrolls this object down by speed each frame until y reaches -568, then wraps it back to
        // 568, which is the 1136-unit design height.
        if (this.transform.position.y > -568)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - speed, this.transform.position.z);
        }
        else
        {
            this.transform.position = new Vector3(this.transform.position.x, 568, this.transform.position.z);
        }
        // Clamps an overshoot to exactly -568. Example: -567.5 moves to -568.5 and is clamped, and
        // on the next frame it wraps to 568.
        if (this.transform.position.y <= -568) this.transform.position = new Vector3(this.transform.position.x, -568, this.transform.position.z);
    }
    /// <summary>
    /// Logged by winGame alongside bornEnemies.
    /// </summary>
    public int killedEnemies = 0;
    public int bornEnemies = 0;
}
