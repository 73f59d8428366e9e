/*
 * Drives the in-round HUD and difficulty. While a round runs, it shows bullets and kills from
 * GameRecord, adds distance at DistancePerSecond, and raises EnemyManager's difficulty whenever
 * its own counter reaches 50. At game over, it copies the round distance into HighScore if that
 * distance is greater.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

    public Text DistanceText;
    public Text HighScoreText;
    public Text ZombieKilledText;
    public Text BulletsText;
    public float Distance;
    public float DistancePerSecond;
    public float HighScore;
    public int ZombieKilled;
    public int Bullets;

    private int difficultylevel = 1;

    private int scoretonextlevel = 10;
    private float difficultyscore;
    public GameObject _referencetoEnemyManager;
    public bool ScoreIncreasing;
    
    // Use this for initialization
    void Start () {
        // The high score label is set only here, so a new record appears only after Start runs
        // again.
        HighScoreText.text = Mathf.Round(GameRecord.HighScore).ToString();
    }
	
	// Update is called once per frame
	void Update () {
        if (GameRecord.gameStarts == true && GameRecord.isGamePause == false && GameRecord.gameOver == false)
        {
            BulletsText.text = GameRecord.BulletInUse.ToString();
            ZombieKilledText.text = GameRecord.InGameZombieKilled.ToString();

            // difficultyscore grows by 3 per second, so it passes 50 after about 17 seconds.
            // Because of the cap of 10, the fifth raise, about 83 seconds in, is the last one that
            // changes anything.
            if (difficultyscore>=50)
            {
                _referencetoEnemyManager.gameObject.GetComponent<EnemyManager>().SetDifficulty();
                difficultyscore = 0;
            }

            Distance += DistancePerSecond * Time.deltaTime;
            difficultyscore += 3 * Time.deltaTime;
            // Copied every frame so that the game-over branch can compare the finished round
            // against HighScore.
            GameRecord.TotalInGameDistance = Distance;
            DistanceText.text = Mathf.Round(Distance).ToString();
        }

        else if (GameRecord.gameOver == true)
        {
            // Runs every frame once the game is over, but writes only when the distance beats the
            // stored high score.
            if (GameRecord.TotalInGameDistance>GameRecord.HighScore)
            {
                GameRecord.HighScore = GameRecord.TotalInGameDistance;
            }
        }


    }
}
