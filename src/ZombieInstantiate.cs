/*
 * Keeps twelve enemy slots filled for the whole scene. Each slot pairs a prefab with two marker
 * objects, and only the markers' positions are read. Start clones every prefab once at its first
 * marker. From then on, Update checks each slot every frame and clones the prefab again at the
 * slot's second marker once the previous clone is gone. After the first spawn, a slot therefore
 * always respawns at the same second marker and never at the first.
 */
using UnityEngine;

public class ZombieInstantiate : MonoBehaviour {

	/// <summary>
	/// Prefab for slot one; each enemyN is cloned only into its own enemyInsN field.
	/// </summary>
	public GameObject enemy1;								
	/// <summary>
	/// Holds the live clone. Unity makes a destroyed object compare equal to null, and that
	/// comparison is what Update tests to decide on a respawn.
	/// </summary>
	private GameObject enemyIns1;								
	/// <summary>
	/// Respawn marker for slot one.
	/// </summary>
	public GameObject cube1;							
	/// <summary>
	/// Start marker for slot one. Unlike the other slots, its two markers are not numbered one
	/// after the other.
	/// </summary>
	public GameObject cube29;							

	/// <summary>
	/// Slots two to twelve follow one pattern: the lower-numbered marker is the Start position and
	/// the next one is the respawn position. For example, slot two starts at cube2 and respawns at
	/// cube3, and slot twelve uses cube22 and then cube23.
	/// </summary>
	public GameObject enemy2;								
	private GameObject enemyIns2;								
	public GameObject cube2;							
	public GameObject cube3;							

	public GameObject enemy3;								
	private GameObject enemyIns3;								
	public GameObject cube4;							
	public GameObject cube5;							

	public GameObject enemy4;								
	private GameObject enemyIns4;								
	public GameObject cube6;							
	public GameObject cube7;							

	public GameObject enemy5;								
	private GameObject enemyIns5;								
	public GameObject cube8;							
	public GameObject cube9;							

	public GameObject enemy6;								
	private GameObject enemyIns6;								
	public GameObject cube10;							
	public GameObject cube11;							

	public GameObject enemy7;								
	private GameObject enemyIns7;								
	public GameObject cube12;							
	public GameObject cube13;							

	public GameObject enemy8;								
	private GameObject enemyIns8;								
	public GameObject cube14;							
	public GameObject cube15;							

	public GameObject enemy9;								
	private GameObject enemyIns9;								
	public GameObject cube16;							
	public GameObject cube17;							

	public GameObject enemy10;								
	private GameObject enemyIns10;								
	public GameObject cube18;							
	public GameObject cube19;							

	public GameObject enemy11;								
	private GameObject enemyIns11;								
	public GameObject cube20;							
	public GameObject cube21;							

	public GameObject enemy12;								
	private GameObject enemyIns12;							
	public GameObject cube22;							
	public GameObject cube23;							

	// Use this for initialization

	void Start () 
	{
		//GAME STARTING INSTANTIATE
		//Enemy Gameobject Instantiate
		enemyIns1 = Instantiate(enemy1, cube29.transform.position, Quaternion.identity) as GameObject;
		// Every clone gets the identity rotation, whatever the marker's own rotation.
		enemyIns2 = Instantiate(enemy2, cube2.transform.position, Quaternion.identity) as GameObject;
		enemyIns3 = Instantiate(enemy3, cube4.transform.position, Quaternion.identity) as GameObject;
		enemyIns4 = Instantiate(enemy4, cube6.transform.position, Quaternion.identity) as GameObject;
		enemyIns5 = Instantiate(enemy5, cube8.transform.position, Quaternion.identity) as GameObject;
		enemyIns6 = Instantiate(enemy6, cube10.transform.position, Quaternion.identity) as GameObject;
		enemyIns7 = Instantiate(enemy7, cube12.transform.position, Quaternion.identity) as GameObject;
		enemyIns8 = Instantiate(enemy8, cube14.transform.position, Quaternion.identity) as GameObject;
		enemyIns9 = Instantiate(enemy9, cube16.transform.position, Quaternion.identity) as GameObject;
		enemyIns10 = Instantiate(enemy10, cube18.transform.position, Quaternion.identity) as GameObject;
		enemyIns11 = Instantiate(enemy11, cube20.transform.position, Quaternion.identity) as GameObject;
		enemyIns12 = Instantiate(enemy12, cube22.transform.position, Quaternion.identity) as GameObject;
	}
	// Update is called once per frame	
	void Update () 
	{
		//IF GAMEOBJECT DESTROY
		if(enemyIns1 == null)
		{
			// A slot is refilled on the first Update that finds its clone gone, so an enemy
			// destroyed in one frame is replaced in the next.
			enemyIns1 = Instantiate(enemy1, cube1.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (enemyIns2 == null)
		{
			enemyIns2 = Instantiate(enemy2, cube3.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(enemyIns3 == null)
		{
			enemyIns3 = Instantiate(enemy3, cube5.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (enemyIns4 == null)
		{
			enemyIns4 = Instantiate(enemy4, cube7.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(enemyIns5 == null)
		{
			enemyIns5 = Instantiate(enemy5, cube9.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (enemyIns6 == null)
		{
			enemyIns6 = Instantiate(enemy6, cube11.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(enemyIns7 == null)
		{
			enemyIns7 = Instantiate(enemy7, cube13.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (enemyIns8 == null)
		{
			enemyIns8 = Instantiate(enemy8, cube15.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(enemyIns9 == null)
		{
			enemyIns9 = Instantiate(enemy9, cube17.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (enemyIns10 == null)
		{
			enemyIns10 = Instantiate(enemy10, cube19.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(enemyIns11 == null)
		{
			enemyIns11 = Instantiate(enemy11, cube21.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (enemyIns12 == null)
		{
			// The twelve checks are independent, so several slots can respawn in the same frame.
			// Nothing limits or delays how often a slot refills.
			enemyIns12 = Instantiate(enemy12, cube23.transform.position, Quaternion.identity) as GameObject;
		}
	}
}
