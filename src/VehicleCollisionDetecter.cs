/*
 * Handles the player car's contacts. Collisions can cost hearts and fail the level, stop traffic
 * cars, knock out Enemy-tagged colliders or bring down the helicopter, and triggers end the drive
 * at a destination or a garage. OnCollisionEnter first decides whether a contact costs a heart and
 * then, separately, reacts to the collider's tag, so one car or heli contact can do both. Failure
 * and success finish in the levelFailed and levelComplete coroutines, which are started by name.
 * isCollided is shared by the enter and exit handlers and stops contacts from costing hearts after
 * the final one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VehicleCollisionDetecter : MonoBehaviour {

	/// <summary>
	/// Heart icons. Each damaging hit hides the one at index lifeCount-1, so lifeCount has to stay
	/// between 1 and this array's length.
	/// </summary>
	public GameObject[] playerLife;
	public int lifeCount;
	int life = 150;

	/// <summary>
	/// Indexed by the 1-based number read off a hit traffic car, so car n sits at index n-1.
	/// </summary>
	public GameObject[] traficCars = new GameObject[0];
	public Material grayMaterial;

	bool check = true;
	/// <summary>
	/// Set on the final damaging hit so that later contacts don't fail the level again.
	/// OnCollisionExit clears it.
	/// </summary>
	bool isCollided;
	int carNumber;
	AudioSource audio;
	public AudioClip deathSound;

	public GameObject carcamera;
	public GameObject carControlls;
	public GameObject gas,back,left,right,handBrake,cartitlecontrolbutton,carCharacter,joyStick,player,playerCube,carDes;
	public GameObject garageShutter;
	public GameObject playerHearts;
	public GameObject playerDes1,playerDes2;
	public GameObject btn_Sniper,btn_character,carArrow;
	public GameObject sniper;
	public GameObject btn_Car;


	// Use this for initialization
	void Start () {
	check = true;
	audio=GetComponent<AudioSource>();
		}
	
	// Update is called once per frame
	void Update () {}
	/// <summary>
	/// Any contact that ends with a non-ground collider clears isCollided, so a hit after that is
	/// counted again.
	/// </summary>
	void OnCollisionExit(Collision col){
		if(col.collider.tag != "ground")
			{
				print("its not....");
			isCollided=false;
		}
	}


	void OnCollisionEnter(Collision col){

	

		        // Every tag except ground, indi, Enemy and Done costs a heart, so car and heli
		        // contacts also take damage here before their own branches below.
		        if (col.collider.tag != "ground" && col.collider.tag != "indi" && col.collider.tag != "Enemy"
			&& col.collider.tag != "Done" && !isCollided)
			{
				Handheld.Vibrate ();

				if (lifeCount <= 3) {
					carPicker.selectedCar.transform.GetChild (1).gameObject.SetActive (true);
				}


				life--;
				// With lifeCount 3, three hits hide hearts 2, 1 and 0. lifeCount drops to 2 and
				// then 1, and the third hit finds it at 1 and takes the failure branch instead.
				playerLife [lifeCount-1].SetActive(false);
				if (lifeCount > 1)
					lifeCount--;
				else
				    {
					carPicker.selectedCar.GetComponent<AudioSource>().enabled=true;
					carPicker.selectedCar.transform.GetChild (2).gameObject.SetActive(true);
					GameObject.Find ("Paused").GetComponent<BoxCollider> ().enabled = false;


					btn_Car.SetActive(false);
					StartCoroutine ("levelFailed");
					isCollided = true;

				    }

			}
     
			if (col.collider.tag == "car") 
			{
				// Halts the traffic car's driving script, and addCharterScripttoTraficCar turns it
				// back on.
				col.transform.GetComponentInParent<charterscript2> ().enabled = false;
				carNumber = col.collider.GetComponentInParent<charterscript2> ().tag;
				print ("trafic car collided" + carNumber);
				StartCoroutine ("addCharterScripttoTraficCar", carNumber);

			}
				else if (col.collider.tag == "Enemy") 
			{
				// Retagging to Done keeps this collider out of both the damage check and this
				// branch on any later contact, so the kill counters below rise once.
				col.collider.tag = "Done";
				print ("pedestrian collided ==   " + col.collider.tag);
				col.transform.GetChild (0).gameObject.SetActive (false);
				col.collider.GetComponent<charterscript2> ().enabled = false;
				col.collider.GetComponent<BoxCollider> ().enabled = false;
				audio.PlayOneShot (deathSound);
				col.collider.GetComponent<Animation> ().CrossFade ("death");
				playerhealth.Enemycounter++;
				TimeController.enemyCounter ++;
			}
		         else if (col.collider.tag == "heli") 
			{
			// A heli contact starts the failure at once, whatever heart it cost above, and leaves
			// the helicopter grayed with its rotors stopped.
			btn_Car.SetActive(false);
				carPicker.selectedCar.GetComponent<RadarSystem> ().enabled = false;
				GameObject.Find ("polySurface786").GetComponent<Renderer> ().material = grayMaterial;
				GameObject.Find ("polySurface342").GetComponent<heliBigFanRotate> ().enabled = false;
				GameObject.Find ("polySurface785").GetComponent<heliSmallFanRotate> ().enabled = false;
				carPicker.selectedCar.transform.GetChild (2).gameObject.SetActive(true);
				StartCoroutine ("levelFailed");
		}
		else if (col.collider.tag == "indi") 
			{
				print("it is indiCator.......");
				GameObject.Find("PlayerIndicater").SetActive(false);
		}

	}

	IEnumerator changeCheck()
	{
		yield return new WaitForSeconds (1f);
		check = true;
	}

	void OnTriggerEnter(Collider col){
		// The driver leaves the car. The car is frozen, the player is placed at playerCube's
		// position, and the main camera and joystick replace the car camera and the driving
		// buttons.
		if(col.GetComponent<Collider>().tag=="carDes")
			{
					carArrow.SetActive(false);
				playerHearts.SetActive(false);
				GameObject.Find("carDestination").SetActive(false);
				gameObject.GetComponent<Rigidbody>().isKinematic=true;
				player.transform.position=new Vector3(playerCube.transform.position.x,playerCube.transform.position.y,playerCube.transform.position.z);
				joyStick.SetActive(true);
				carCharacter.SetActive(false);
				player.SetActive(true);
				GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled=true;
				carControlls.SetActive(false);
				carcamera.SetActive(false);
				gas.GetComponent<Image>().enabled=false;
				back.GetComponent<Image>().enabled=false;
				handBrake.GetComponent<Image>().enabled=false;
				right.GetComponent<Image>().enabled=false;
				left.GetComponent<Image>().enabled=false;
		}
		else if(col.GetComponent<Collider>().tag=="shutter")
			{
				print ("shuter");
				// Hiding the shutter trigger keeps the door animation from playing again.
				col.GetComponent<Collider>().gameObject.SetActive(false);
				garageShutter.GetComponent<Animation>().Play();
		}
		else if(col.GetComponent<Collider>().tag=="garageDes")
			{
				print ("shuter");
			// Reaching the garage freezes the car, hides the driving controls and shows the
			// success dialog one second later.
			carDes.SetActive(false);
				carControlls.SetActive(false);
				gas.GetComponent<Image>().enabled=false;
				back.GetComponent<Image>().enabled=false;
				handBrake.GetComponent<Image>().enabled=false;
				right.GetComponent<Image>().enabled=false;
				left.GetComponent<Image>().enabled=false;
				gameObject.GetComponent<Rigidbody>().isKinematic=true;
				StartCoroutine ("levelComplete");
		}
	}

	/// <summary>
	/// Switches to the main camera and sends child 0 of this car upwards as a "hit" message. It
	/// then freezes the car and hides its controls before the failed dialog.
	/// </summary>
	IEnumerator levelFailed()
	{
		yield return new WaitForSeconds (0.02f);
		carcamera.SetActive(false);
		GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled=true;
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("hit",gameObject.transform.GetChild(0));
		GetComponent<Rigidbody> ().isKinematic = true;
		carControlls.SetActive(false);
		gas.GetComponent<Image>().enabled=false;
		back.GetComponent<Image>().enabled=false;
		handBrake.GetComponent<Image>().enabled=false;
		right.GetComponent<Image>().enabled=false;
		left.GetComponent<Image>().enabled=false;
		cartitlecontrolbutton.SetActive (false);


		// WaitForSeconds runs on scaled time, so the game is paused only after this ten-second
		// wait. Setting timeScale to 0 first would stall the wait.
		yield return new WaitForSeconds (10f);



		Time.timeScale = 0;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		Debug.Log ("Bhai g dobara start karo");
	}

	IEnumerator levelComplete()
	{
		yield return new WaitForSeconds (1f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
	}

	/// <summary>
	/// Each hit passes its own car number, so every stopped car drives on three seconds after its hit.
	/// </summary>
	IEnumerator addCharterScripttoTraficCar(int car){
		yield return new WaitForSeconds (3f);
		traficCars [car - 1].GetComponent<charterscript2> ().enabled = true;
	}
}
