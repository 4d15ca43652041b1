/*
 * Spawns endless waves of randomly chosen prefabs at random horizontal positions: Start launches a
 * coroutine that waits tempsDebut seconds, then alternates bursts of spawns with pauses of
 * randomMin to randomMax seconds.
 */
using UnityEngine;
using System.Collections;

public class ControleurDeJeu : MonoBehaviour {

	public GameObject tete1;
	public GameObject tete2; 
	public GameObject tete3;
	
	public Vector3 lieuSpawn;

	public float tempsDebut; 		//Temps avant le début des vagues
	public float tempsVagues;

	public float randomMin; 		//minimum
	public float randomMax; 		//maximum

	private int teteHasard;

	void Start(){
				StartCoroutine (SpawnWaves());          
	}

	IEnumerator SpawnWaves () { 
		yield return new WaitForSeconds (tempsDebut);
	while(true){
			// The bound Random.Range(2,15) is drawn again on every loop check, so a wave's length
			// is not fixed when it begins.
			for(int i=0; i<Random.Range(2,15); i++){

				Vector3 positionSpawn = new Vector3 (Random.Range (-lieuSpawn.x, lieuSpawn.x), lieuSpawn.y, lieuSpawn.z);      
				Quaternion rotationSpawn = Quaternion.identity;

				// The integer overload of Random.Range excludes its upper bound, giving 1, 2 or 3.
				teteHasard = Random.Range(1,4);

				switch(teteHasard){
				case 1:
					Instantiate (tete1, positionSpawn, rotationSpawn);
					break;
				case 2:
					Instantiate (tete2, positionSpawn, rotationSpawn);
					break;
				case 3:
					Instantiate (tete3, positionSpawn, rotationSpawn);
					break;

				}
				yield return new WaitForSeconds (Random.Range (0.5f, 1f));
			}
				yield return new WaitForSeconds (Random.Range (randomMin, randomMax));

				
				}
	}
}
