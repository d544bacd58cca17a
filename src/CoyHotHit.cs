using UnityEngine;

public class CoyHotHit : MonoBehaviour {
	
	public float SpeedOfRotation;//Rotation speed
	public GameObject EnemyBurning;//Flame to be spawned once enemy has been hit
	public bool EnemyDead;//This enemy is dead or not
	public Transform burnSpawn;//Place where the flame to be spawned
	public bool EnemyTouchedFloor;//If enemy touches an enemy or an enemy shot
	public GameObject BigExplosion;//Explosion to be spawned if enemy died or terminated
	public AudioClip bigexplosionclip;//Explosion audio clip
	
	void Start () {
		
		EnemyDead = false;
	}
	
	void Update () {

	}
	
	
	void OnCollisionEnter(Collision col){//When enemy collides with something
		
		if (EnemyDead) return;//Destroy waits for the end of the frame, so a later hit in the same step counts nothing
		Debug.Log("Coyhot touched by an object"); //This is to visualize to find out of what happened specifically on the enemy object

		var objectCollided = col.gameObject.name;//We're going to collect the name of the object that collided with the enemy
		
		
		// Normal shots score 10 and count as a kill; power shots below score 20.
		if(col.gameObject.tag == "Shots"){//If the enemy collided with a player's shot
			
			// Only the first contact point places and orients the explosion.
			var contact = col.contacts[0];
			var rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);//Rotation aligned with the contact normal
			var position = contact.point;//Hit point
			Instantiate(BigExplosion, position, rotation);//An explosion to be spawned
			
			// Every branch that destroys this enemy decrements TotalcurrentEnemies exactly once.
			GameController.TotalcurrentEnemies = GameController.TotalcurrentEnemies - 1;
			GameController.TotalenemiesKilled = GameController.TotalenemiesKilled + 1;
			GameController.enemiesKilled = GameController.enemiesKilled + 1;
			GameController.Score = GameController.Score + 10;
			// Persists the total so it survives a scene change or restart.
			PlayerPrefs.SetInt ("totalcoyhotskilled", GameController.TotalenemiesKilled);
			EnemyDead = true;
			Destroy (gameObject);//Destroy this enemy
				
			
		}
		
		if(col.gameObject.tag == "Shots2"){//If the enemy collided with a player's power shot
			
			var contact = col.contacts[0];
			var rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			var position = contact.point;//Hit point determination of enemy object
			Instantiate(BigExplosion, position, rotation);//Spawns an explosion
			
			
			GameController.TotalcurrentEnemies = GameController.TotalcurrentEnemies - 1;
			GameController.TotalenemiesKilled = GameController.TotalenemiesKilled + 1;
			GameController.enemiesKilled = GameController.enemiesKilled + 1;//Counting the number of enemies killed
			GameController.Score = GameController.Score + 20;
			PlayerPrefs.SetInt ("totalcoyhotskilled", GameController.TotalenemiesKilled);
			EnemyDead = true;
			Destroy (gameObject);
				
			
		}


		// Crashing into another enemy or enemy shot burns this one without score or kill credit.
		if (col.gameObject.tag == "Enemy" | col.gameObject.tag == "EnemyShots") {
			
			// Flame spawns at burnSpawn, not the contact point, so that transform must be
			// assigned.
			Instantiate (EnemyBurning, burnSpawn.position, burnSpawn.rotation);
			EnemyTouchedFloor = true;
			Debug.Log ("Enemy toucheed  FLOOR/ENEMIES/BUILDINGS/ENEMYSHOTS");
			GameController.TotalcurrentEnemies = GameController.TotalcurrentEnemies - 1;
			EnemyDead = true;
			Destroy (gameObject);
		}



		// Ramming the player costs one health but still awards one point and counts as a kill.
		if(col.gameObject.tag == "Player"){//Enemy collided with a player
			
			Instantiate(EnemyBurning, burnSpawn.position, burnSpawn.rotation);
			GameController.Score = GameController.Score + 1;
			GameController.playerHealth = GameController.playerHealth - 1;
			GameController.enemiesKilled = GameController.enemiesKilled + 1;
			GameController.TotalcurrentEnemies = GameController.TotalcurrentEnemies - 1;

			EnemyDead = true;
			Destroy(gameObject);
			
		}

	
	}
}
