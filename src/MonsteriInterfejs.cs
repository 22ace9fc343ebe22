/*
 * Loops a parade of five creatures across the screen. Update slides each creature left toward its
 * target x by a fixed step per frame. Once a creature is within one unit of its target, its Vrati
 * method sets its arrival flag. ProveriIVrati sends all five back to their start positions only
 * after every flag is set, and then clears the flags. Start places the creatures at their start x
 * and, together with OnEnable, sets up and starts the walk animations on their child objects.
 */
using UnityEngine;

public class MonsteriInterfejs : MonoBehaviour {
	public GameObject Jaje;
	public GameObject dete;
	public GameObject Nek;
	public GameObject NekDete;
	public GameObject Kraljica;
	public GameObject KraljicaDete;
	public GameObject Oktropod;
	public GameObject OktropodDete;
	public GameObject Osmooko;
	public GameObject Osmookodete;

	/// <summary>
	/// Target x for each creature: Start sets -23 for Nek and -35 for the others.
	/// </summary>
	float ciljJaje;
	float ciljNek;
	float ciljKraljica;
	float ciljOktropod;
	float ciljOsmooko;

	public GameObject BrusCeo;
	Vector3 desno;
	Vector3 levo;

	/// <summary>
	/// Arrival flags; each stays true while its creature waits at the target for the others.
	/// </summary>
	bool jajestiglo;
	bool nekstigo;
	bool kraljicastigla;
	bool oktropodstigo;
	bool osmookostiglo;

	int levodesno;
	
	// Use this for initialization
	void Start () {

		ciljJaje=-35f;
		ciljNek=-23f;
		ciljKraljica=-35f;
		ciljOktropod=-35f;
		ciljOsmooko=-35f;

		// These start x values must match the ones in ProveriIVrati so that every loop begins from
		// the same place.
		Jaje.transform.position=new Vector3(30.5f,Jaje.transform.position.y,Jaje.transform.position.z);
		Nek.transform.position=new Vector3(38.5f,Nek.transform.position.y,Nek.transform.position.z);
		Kraljica.transform.position=new Vector3(24.5f,Kraljica.transform.position.y,Kraljica.transform.position.z);
		Oktropod.transform.position=new Vector3(27f,Oktropod.transform.position.y,Oktropod.transform.position.z);
		Osmooko.transform.position=new Vector3(38.5f,Osmooko.transform.position.y,Osmooko.transform.position.z);
		// Legs and arms sit on separate layers, because Play only stops animations on the same
		// layer; this way starting WalkRuke does not stop WalkNoge.
		dete.animation["WalkNoge"].layer=1;
		dete.animation["WalkRuke"].layer=2;
		dete.animation["WalkNoge"].speed=1f;
		dete.animation["WalkRuke"].speed=1f;
		NekDete.animation["WalkNoge"].speed=1f;
		KraljicaDete.animation["WalkNoge"].speed=0.8f;
		OktropodDete.animation["WalkNoge"].speed=1.3f;
		Osmookodete.animation["walk"].speed=1f;


		dete.animation.Play("WalkNoge");
		dete.animation.Play("WalkRuke");
		NekDete.animation.Play("WalkNoge");
		KraljicaDete.animation.Play("WalkNoge");
		OktropodDete.animation.Play("WalkNoge");
		Osmookodete.animation.Play("walk");
		
	
	}


	/// <summary>
	/// Repeats the animation setup so the walk resumes each time the object is re-enabled. Unity
	/// calls OnEnable before Start on first activation, so on that first activation the setup runs
	/// twice.
	/// </summary>
	void	OnEnable()
	{
		dete.animation["WalkNoge"].layer=1;
		dete.animation["WalkRuke"].layer=2;
		dete.animation["WalkNoge"].speed=1f;
		dete.animation["WalkRuke"].speed=1f;
		NekDete.animation["WalkNoge"].speed=1f;
		KraljicaDete.animation["WalkNoge"].speed=0.8f;
		OktropodDete.animation["WalkNoge"].speed=1.3f;
		Osmookodete.animation["walk"].speed=1f;
		
		
		dete.animation.Play("WalkNoge");
		dete.animation.Play("WalkRuke");
		NekDete.animation.Play("WalkNoge");
		KraljicaDete.animation.Play("WalkNoge");
		OktropodDete.animation.Play("WalkNoge");
		Osmookodete.animation.Play("walk");

	}


	// Update is called once per frame
	void Update () {

		// The step is per frame and not scaled by Time.deltaTime, so speed follows the frame rate.
		// Jaje goes from 30.5 to -34 at 0.011 per frame, which takes about 5864 frames.
		if(Jaje.transform.position.x-ciljJaje>1f)
		Jaje.transform.position=Vector3.MoveTowards(Jaje.transform.position,new Vector3(ciljJaje,Jaje.transform.position.y,Jaje.transform.position.z),0.011f);
		else
		{
			VratiJaje();
		}
		
		// Nek moves at 0.01 per frame and needs about 6050 frames (38.5 to -22), the longest of
		// the five, so it decides when the parade restarts.
		if(Nek.transform.position.x-ciljNek>1f)
			Nek.transform.position=Vector3.MoveTowards(Nek.transform.position,new Vector3(ciljNek,Nek.transform.position.y,Nek.transform.position.z),0.01f);
		else
		{
			VratiNek();
		}
		if(Kraljica.transform.position.x-ciljKraljica>1f)
			Kraljica.transform.position=Vector3.MoveTowards(Kraljica.transform.position,new Vector3(ciljKraljica,Kraljica.transform.position.y,Kraljica.transform.position.z),0.013f);
		else
		{
			VratiKraljicu();
		}
		if(Oktropod.transform.position.x-ciljOktropod>1f)
			Oktropod.transform.position=Vector3.MoveTowards(Oktropod.transform.position,new Vector3(ciljOktropod,Oktropod.transform.position.y,Oktropod.transform.position.z),0.012f);
		else
		{
			VratiOktropod();
		}
		if(Osmooko.transform.position.x-ciljOsmooko>1f)
			Osmooko.transform.position=Vector3.MoveTowards(Osmooko.transform.position,new Vector3(ciljOsmooko,Osmooko.transform.position.y,Osmooko.transform.position.z),0.012f);
		else
		{
			VratiOsmooko();
		}
	
	}

	void VratiJaje()
	{
		jajestiglo=true;
		ProveriIVrati();
	}
	void VratiNek()
	{

		nekstigo=true;
		ProveriIVrati();
	}
	void VratiKraljicu()
	{
		kraljicastigla=true;
		ProveriIVrati();
	}
	void VratiOktropod()
	{
		oktropodstigo=true;
		ProveriIVrati();
	}
	void VratiOsmooko()
	{
		osmookostiglo=true;
		ProveriIVrati();
	}

	void ProveriIVrati()
	{
		// Resets only once all five have arrived; creatures that arrive earlier stand still and
		// call their Vrati method every frame until then.
		if(osmookostiglo && oktropodstigo && kraljicastigla && nekstigo && jajestiglo)
		{

			osmookostiglo=false;
			oktropodstigo=false;
			kraljicastigla=false;
			nekstigo=false;
			jajestiglo=false;
			Jaje.transform.position=new Vector3(30.5f,Jaje.transform.position.y,Jaje.transform.position.z);
			Nek.transform.position=new Vector3(38.5f,Nek.transform.position.y,Nek.transform.position.z);
			Kraljica.transform.position=new Vector3(24.5f,Kraljica.transform.position.y,Kraljica.transform.position.z);
			Oktropod.transform.position=new Vector3(27f,Oktropod.transform.position.y,Oktropod.transform.position.z);
			Osmooko.transform.position=new Vector3(38.5f,Osmooko.transform.position.y,Osmooko.transform.position.z);

		}
	
	}
	
	void VratiIh()
	{
	
	
	}
	
}
