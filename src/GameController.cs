/*
 * Runs one match: Start loads lifetime kills from PlayerPrefs, resets the per-match statics and
 * shows the saved ship choice. Each frame, Update ranks the player from lifetime kills, spawns
 * enemies on a timer and refreshes the on-screen texts. It also keeps the best-score and
 * most-kills records, handles pausing and reports achievements. Score, health and kill counts are
 * public statics that other scripts can change; this class resets, shows and saves them. When
 * health falls below one, it reports to the leaderboards, blows up the active ship once and loads
 * the game-over scene.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class  GameController : MonoBehaviour{

	public float spawnRate;
    public Vector3[] spawnPositions;
	private Random rand;
    public float randomX, randomY, randomZ;
    /// <summary>
    /// Each pair gives the lower and upper bound of one axis of the box that
    /// generateRandomCoordinates samples; Random.Range with floats can return either end.
    /// </summary>
    public float x1, x2;
    public float y1, y2;
    public float z1, z2;
    public int totalEnemiesAllowed;
    /// <summary>
    /// Count of live spawned enemies, shared across instances and scene loads because it is static;
    /// spawnEnemies adds one per spawn and stops once it reaches totalEnemiesAllowed.
    /// </summary>
    public static int TotalcurrentEnemies= 0;
	public float spawnDelay;
    public float spawndelayforest;
	/// <summary>
	/// Time.time before which no spawn is tried; it moves forward by spawnDelay on every attempt,
	/// including one skipped because the point was inside a collider.
	/// </summary>
	public float nextspawn;
	public Vector3 currentSpawnPosition;
	public Vector3 lastSpawnPosition;
	public bool spawnColliderTouching = false;
	public GameObject coyhot;
	public GameObject peterling;
	public GameObject denapes;
    public GameObject teimo;
    public GameObject city;
	public GameObject BigExplosion;
	public static int playerHealth;
	public static int Score = 0;
    public static int hiScore;
    public static int level;
	public static int enemiesKilled = 0;
	public static int maxenemieskilled = 0;
    public int totalenemiesallowedinforest;
    public static int TotalenemiesKilled = 0;
    /// <summary>
    /// Lets the death sequence run only once, so the explosion and scene load happen on the first
    /// frame health is below one, not on every later frame.
    /// </summary>
    public bool tempflag = true;
	public GUIText scoreText;
	public GUIText enemiesKilledText;
	public GUIText playerHealthText;
	/// <summary>
	/// Static pause flag; while it is false, pausingTheGame restores the time scale, the lights and
	/// the hidden menu every frame.
	/// </summary>
	public static bool paused = false;
	public bool gameOver = false;
    private GameObject currentShip;
    private Vector3 originPosition;
    private Quaternion originRotation;
    public GameObject pauseGui;
    public GameObject lights;
    public static bool resume = true;
    private string leaderboard = "LEADERBOARD_ID_1";
    private string leaderboard2 = "LEADERBOARD_ID_2";

    private string achievement1 = "ACHIEVEMENT_ID_1";
    private string achievement2 = "ACHIEVEMENT_ID_2";
    private string achievement3 = "ACHIEVEMENT_ID_3";
    private string achievement4 = "ACHIEVEMENT_ID_4";
    private string achievement5 = "ACHIEVEMENT_ID_5";
    private string achievement6 = "ACHIEVEMENT_ID_6";
    private string achievement7 = "ACHIEVEMENT_ID_7";

    /// <summary>
    /// Statics keep their values across scene loads, so health, kills and score are reset here for
    /// each match; lifetime kills must be loaded before the first Update ranks the player from
    /// them.
    /// </summary>
    void Start()
    {
        Screen.showCursor = false;
        setTotalCoyhotsKilled();
        pauseGui.SetActive(false);
        tempflag = true;
        resume = true;
        PlayerPrefs.SetInt("resume", 2);
        playerHealth = 100;
        enemiesKilled = 0;
        Score = 0;
        shipActivate();
    }
    /// <summary>
    /// Reads lifetime kills, creating the key at 0 on first run so later reads find it.
    /// </summary>
    private void setTotalCoyhotsKilled()
    {
        if (PlayerPrefs.HasKey("totalcoyhotskilled"))
        {
            TotalenemiesKilled = PlayerPrefs.GetInt("totalcoyhotskilled");
        }
        else {
            TotalenemiesKilled = 0;
            PlayerPrefs.SetInt("totalcoyhotskilled", TotalenemiesKilled);
        }
    }
	/// <summary>
	/// updateLevel runs first, so the level key that checkAndShowAchievements reads later in the
	/// same frame holds this frame's rank.
	/// </summary>
	void  Update (){
        updateLevel();
        spawnEnemies ();
        UpdateScore ();
		updateHealth ();
		updateEnemiesKilled ();
        updateHiscore();
        UpdateMaxEnemisKilledScore();
        pausingTheGame ();
        checkAndShowAchievements();
    }

    private void checkAndShowAchievements()
    {
        // Only the achievement for the current rank is reported, at 100 percent, and it is sent
        // again every frame while signed in; the callbacks ignore the result.
        if (Social.localUser.authenticated && PlayerPrefs.HasKey("level"))
        {
            if (PlayerPrefs.GetInt("level")==1){
                Social.ReportProgress(achievement1, 100.0, (bool success) => {
                });
            }

            if (PlayerPrefs.GetInt("level") == 2)
            {
                Social.ReportProgress(achievement2, 100.0, (bool success) => {
                });
            }

            if (PlayerPrefs.GetInt("level") == 3)
            {
                Social.ReportProgress(achievement3, 100.0, (bool success) => {
                });
            }

            if (PlayerPrefs.GetInt("level") == 4)
            {
                Social.ReportProgress(achievement4, 100.0, (bool success) => {
                });
            }

            if (PlayerPrefs.GetInt("level") == 5)
            {
                Social.ReportProgress(achievement5, 100.0, (bool success) => {
                });
            }

            if (PlayerPrefs.GetInt("level") == 6)
            {
                Social.ReportProgress(achievement6, 100.0, (bool success) => {
                });
            }
            if (PlayerPrefs.GetInt("level") == 7)
            {
                Social.ReportProgress(achievement7, 100.0, (bool success) => {
                });
            }

        }
    }
    private void updateLevel()
    {
        if (!PlayerPrefs.HasKey("level"))
        {
            PlayerPrefs.SetInt("level", 1);
        }
        else
        {
            // Rank bands by lifetime kills: 0-99 is 1, 100-199 is 2, 200-499 is 3, 500-999 is 4,
            // 1000-1499 is 5, 1500-1999 is 6, 2000 or more is 7; for example 750 kills gives rank 4.
            if (TotalenemiesKilled >= 0 && TotalenemiesKilled < 100)
            {
                level = 1;
            }
            else if (TotalenemiesKilled >= 100 && TotalenemiesKilled < 200)
            {
                level = 2;
            }
            else if (TotalenemiesKilled >= 200 && TotalenemiesKilled < 500)
            {
                level = 3;
            }
            else if (TotalenemiesKilled >= 500 && TotalenemiesKilled < 1000)
            {
                level = 4;
            }
            else if (TotalenemiesKilled >= 1000 && TotalenemiesKilled < 1500)
            {
                level = 5;
            }
            else if (TotalenemiesKilled >= 1500 && TotalenemiesKilled < 2000)
            {
                level = 6;
            }
            else if (TotalenemiesKilled >= 2000)
            {
                level = 7;
            }
            else
            {
                // Negative counts fall back to rank 1.
                level = 1;
            }
        }
        // Saved every frame so the achievement check and the leaderboard report at death read the
        // current rank from PlayerPrefs.
        PlayerPrefs.SetInt("level", level);
        
    }
    /// <summary>
    /// Escape toggles pause when the key is released. Pausing sets Time.timeScale to 0, hides the
    /// lights, shows the menu and pauses PlayerController's static audio source; resuming undoes
    /// each step.
    /// </summary>
    private void pausingTheGame()
    {
        // Runs every frame while unpaused, so time, lights and the hidden menu return to normal
        // even if something else changed them.
        if(!paused)
        {
            pauseGui.SetActive(false);
            Time.timeScale = 1;
            lights.SetActive(true);

        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!paused)
            {
                paused = true;
                Time.timeScale = 0;
                pauseGui.SetActive(true);
                lights.SetActive(false);
                if(PlayerController.source.isPlaying){
                    PlayerController.source.Pause();
                }
                
            }
            else
            {
                paused = false;
                lights.SetActive(true);
                pauseGui.SetActive(false);
                pauseGui.SetActive(false);
                Time.timeScale = 1;
                if (!PlayerController.source.isPlaying)
                {
                    PlayerController.source.Play();
                }
            }
        }
       
    }
    private void updateMaxEnemiesKilled()
    {
        if(PlayerPrefs.HasKey("maxenemieskilled")){
            if(enemiesKilled>PlayerPrefs.GetInt("maxenemieskilled")){
                maxenemieskilled = enemiesKilled;
            }
            PlayerPrefs.SetInt("maxenemieskilled", maxenemieskilled);
        }
        else
        {
            PlayerPrefs.SetInt("maxenemieskilled", maxenemieskilled);
        }
    }
    /// <summary>
    /// On the first frame with no saved key, this only creates it at 0, and the comparison starts
    /// the next frame; for example, a stored 1200 with Score 1350 writes 1350, while 1100 leaves
    /// it.
    /// </summary>
    private void updateHiscore()
    {
        if (!PlayerPrefs.HasKey("hiscore"))
        {
            PlayerPrefs.SetInt("hiscore",0);
        }
        else{
            if (Score > PlayerPrefs.GetInt("hiscore"))
            {
                hiScore = Score;
                PlayerPrefs.SetInt("hiscore", hiScore);
            }
        }
    }
    /// <summary>
    /// Runs every frame after the other bookkeeping; the stored value only rises, so it keeps the
    /// best match's kill count.
    /// </summary>
    private void UpdateMaxEnemisKilledScore()
    {
        if(PlayerPrefs.HasKey("maxenemieskilled")){
            if(enemiesKilled>PlayerPrefs.GetInt("maxenemieskilled")){
                maxenemieskilled = enemiesKilled;
                PlayerPrefs.SetInt("maxenemieskilled", enemiesKilled);
            }
        }
        else
        {
            // First record: the current count is stored directly, and the static maxenemieskilled
            // is not touched.
            PlayerPrefs.SetInt("maxenemieskilled", enemiesKilled);
        }
	}
    /// <summary>
    /// Called through Invoke by its name as a string, so renaming it stops the game-over scene from
    /// loading.
    /// </summary>
    private void delayedLoad1()
    {
        Application.LoadLevel("overScene");
    }
	private void UpdateScore(){
		scoreText.text = "Score: " + Score; 
	}
	private void updateHealth(){
		playerHealthText.text = "Ship Hull: "+playerHealth;
		if (playerHealth <= 10)
		{
			playerHealthText.color = Color.red;
		}
		// Below one: both records go to the leaderboards while signed in, and health is set to 0
		// for display. Of peterling, denapes and teimo, the first one that is active explodes and
		// has its mesh hidden.
		if (playerHealth <1) 
		{
            if(Social.localUser.authenticated){
                Social.ReportScore(PlayerPrefs.GetInt("level"), leaderboard, (bool success) => {
                });
            }
            if(Social.localUser.authenticated){
                Social.ReportScore(PlayerPrefs.GetInt("hiscore"), leaderboard2, (bool success) => {
                });
            }
            gameOver = true;
            playerHealth = 0;
            if (peterling.activeSelf && tempflag){
                Instantiate(BigExplosion, peterling.transform.position, peterling.transform.rotation);
                BigExplosion.transform.position = peterling.transform.position;
                peterling.GetComponent<MeshRenderer>().enabled = false;
                resume = false;
                PlayerPrefs.SetInt("resume",2);
                // Invoke with a zero delay schedules delayedLoad1 instead of calling it directly,
                // and clearing tempflag stops later frames from exploding or loading again.
                Invoke("delayedLoad1", 0);
                tempflag = false;
            }
            else if (denapes.activeSelf && tempflag)
            {
                Instantiate(BigExplosion, denapes.transform.position, denapes.transform.rotation);
                BigExplosion.transform.position = denapes.transform.position;
                denapes.GetComponent<MeshRenderer>().enabled = false;
                resume = false;
                PlayerPrefs.SetInt("resume", 2);
                Invoke("delayedLoad1", 0);
                tempflag = false;
            }
            else if (teimo.activeSelf && tempflag)
            {
                Instantiate(BigExplosion, teimo.transform.position, teimo.transform.rotation);
                BigExplosion.transform.position = teimo.transform.position;
                teimo.GetComponent<MeshRenderer>().enabled = false;
                resume = false;
                PlayerPrefs.SetInt("resume", 2);
                Invoke("delayedLoad1", 0);
                tempflag = false;
            }
            
        }
	}
	private void updateEnemiesKilled(){
		enemiesKilledText.text = "Coyhots Killed: "+ enemiesKilled; 
	}
	/// <summary>
	/// The single | evaluates all three bounds tests; true means the point lies inside the
	/// axis-aligned bounding box of any of the three colliders.
	/// </summary>
	private bool colliderPresenceCheck(Vector3 coordinates){
		if (coyhot != null)//this hack is reqd on slow devices coz this bool check occurs few milliseconds after the object destroyes leaving coyhot null
		{
			if (coyhot.collider.bounds.Contains (coordinates) | peterling.collider.bounds.Contains (coordinates) | city.collider.bounds.Contains (coordinates)) {
				return true;
			} else {
				return false;
			}
		}
		return false;
		
	}
	/// <summary>
	/// Also writes the random fields and currentSpawnPosition; for example, ranges 0 to 10 on every
	/// axis could give (3.2, 7.9, 0.5).
	/// </summary>
	private Vector3 generateRandomCoordinates(){
		randomX = Random.Range (x1, x2);
		randomY = Random.Range (y1, y2);
		randomZ = Random.Range (z1, z2);
		return currentSpawnPosition = new Vector3 (randomX, randomY, randomZ);
	}
	private void spawnEnemies(){
        // In the forest scene, the forest limit and delay replace the inspector values every
        // frame.
        if (Application.loadedLevelName=="forest")
        {
            totalEnemiesAllowed = totalenemiesallowedinforest;
            spawnDelay = spawndelayforest;
        }
		if (Time.time>nextspawn && TotalcurrentEnemies < totalEnemiesAllowed) {
			// Example: with spawnDelay 2, Time.time 10.3 passes nextspawn 10 and sets it to 12.3
			// before the position is tested.
			nextspawn = Time.time+spawnDelay;
			currentSpawnPosition = generateRandomCoordinates();
			spawnColliderTouching = colliderPresenceCheck(currentSpawnPosition);
            // A point inside a collider is skipped, except in the forest, where the spawn goes
            // ahead anyway.
            if (!spawnColliderTouching || Application.loadedLevelName == "forest")
            {
                // The clone takes the rotation of the coyhot object's own rigidbody.
                Instantiate(coyhot, currentSpawnPosition, coyhot.rigidbody.rotation);
                TotalcurrentEnemies++;
                Debug.Log("successfully spawned");
            }
		}
	}
    private void shipActivate()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice, or any value
        // other than 2 or 3, peterling is shown.
        int no = PlayerPrefs.GetInt("selectedShip");
        if (no == 1)
        {
            peterling.SetActive(true);
            currentShip = peterling;
        }
        else if (no == 2)
        {
            denapes.SetActive(true);
            currentShip = denapes;
        }
        else if (no == 3)
        {
            teimo.SetActive(true);
            currentShip = teimo;
        }
        else
        {
            peterling.SetActive(true);
            currentShip = peterling;
        }
    }
}
