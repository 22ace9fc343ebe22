/*
 * Scrolls the credits text upward on its own, lets the player drag it, and returns to the first
 * screen on Back, Enter, Space or Escape. Update first applies the auto-scroll and wrap, then
 * handles press, drag and release. A release sets a target, and PomeriAuto eases the text there,
 * after which auto-scroll resumes. rez carries the button name from press to release, so a tap
 * counts only if both hit the same object.
 */
using UnityEngine;

public class EkranCredits : MonoBehaviour {

	public GameObject PrviEkran;
	public GameObject BackDugme;
	public GameObject MonsteriInterfejs;
	private string rez=string.Empty;
	public GameObject ZvukGame;
	public GameObject Tekstovi;
	public GameObject mogaDugme;
	/// <summary>
	/// Scroll step set in Start; half of it is applied each auto-scroll frame.
	/// </summary>
	private float Brzina;
	private bool prstDoleBool;
	/// <summary>
	/// Upper limit for the text's local y; reaching it wraps the text back to -10.
	/// </summary>
	public float granica = 472.3f;
	private float maxBrzina = 0.2f;
	private Vector3 MisPozicija;
	private Vector3 MisPozicijaKraj;
	/// <summary>
	/// Smallest vertical world-space drag that counts as a flick on release.
	/// </summary>
	public float MinRazlika = 4.0f;
	private Vector3 PocetnaTekstovi;
	private Vector3 KrajnjaTekstovi;
	public float BrzinaSlide = 10.0f;
	private bool PomeriAuto;
	private bool prekoMaksimuma;
	
	void OnEnable()
	{
		mogaDugme.SetActive(true);
		MonsteriInterfejs.SetActive(false);
	}
	void Start () {
		// Brzina starts at 0, so this gives 0 + (0.2 - 0) * 0.1515 = 0.0303, and each auto-scroll
		// frame moves the text 0.01515 units.
		Brzina = Mathf.Lerp(Brzina, maxBrzina, 0.1515f);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Space))
		{
			MonsteriInterfejs.SetActive(true);
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}

		// Auto-scroll and wrap run only when no drag or release easing is in progress.
		// prstDoleBool stays true from the press until PomeriAuto reaches its target.
		if (Tekstovi.transform.localPosition.y >= granica && prstDoleBool == false)
		{//pocinje pokret od -10
			Tekstovi.transform.localPosition = new Vector3(0,-10,0);
		}
		else if (Tekstovi.transform.localPosition.y < -10 && prstDoleBool == false)
		{
			Tekstovi.transform.localPosition = new Vector3(0,-10,0);
		}
		else if (prstDoleBool == false)
		{
			Tekstovi.transform.Translate(new Vector3(0,	Brzina/2,0));
		}

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			MonsteriInterfejs.SetActive(true);
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			prstDoleBool = true;
			MisPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			PocetnaTekstovi = Tekstovi.transform.localPosition;
			rez=RaycastFunct(Input.mousePosition);
			
			if (rez != string.Empty ){
				AnimateButton(GameObject.Find(rez),1);
			}
			
		}
		else if (Input.GetMouseButton(0))
		{
			// The text follows the pointer: its y is the start y plus the world-space vertical
			// distance moved since the press.
			Tekstovi.transform.localPosition = new Vector3(	Tekstovi.transform.localPosition.x,
															PocetnaTekstovi.y + (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - MisPozicija.y),
			                                              	Tekstovi.transform.localPosition.z);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			if (rez != string.Empty ){
				AnimateButton(GameObject.Find(rez),2);
				
				string rez2 = RaycastFunct(Input.mousePosition);
				
				if (rez == rez2){
					if (rez2 == "BackDugme")
					{
						MonsteriInterfejs.SetActive(true);
						PrviEkran.SetActive(true);
						gameObject.SetActive(false);
					}
					if (rez2 == "Srce")
					{
					}

				}
			}
			MisPozicijaKraj = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			float Diferenca = MisPozicijaKraj.y - MisPozicija.y;
			// A flick past MinRazlika pushes the text 5 more units in the drag direction; with
			// MinRazlika 4, a 6-unit upward drag targets y + 5. A smaller drag targets the current
			// position, so easing ends in the same frame and only clears the flags.
			if (Diferenca > MinRazlika){
				KrajnjaTekstovi =new Vector3(Tekstovi.transform.localPosition.x,
				                         Tekstovi.transform.localPosition.y + 5,
				                         Tekstovi.transform.localPosition.z);
				PomeriAuto = true;
			}
			else if (Diferenca < -MinRazlika){
				KrajnjaTekstovi =new Vector3(Tekstovi.transform.localPosition.x,
				                             Tekstovi.transform.localPosition.y - 5,
				                             Tekstovi.transform.localPosition.z);
				PomeriAuto = true;
			}
			else {
				KrajnjaTekstovi = Tekstovi.transform.localPosition;
				PomeriAuto = true;;
			}
			rez=string.Empty;
		}
		if (PomeriAuto){
			// Eases toward the target at BrzinaSlide units per second. MoveTowards stops exactly
			// on the target, so the equality check is reached.
			Tekstovi.transform.localPosition = Vector3.MoveTowards(Tekstovi.transform.localPosition,KrajnjaTekstovi,Time.deltaTime * BrzinaSlide);
				if (Tekstovi.transform.localPosition.y == KrajnjaTekstovi.y)
				{
					PomeriAuto = false;
					prstDoleBool = false;
				}
		}
	}
	
	string RaycastFunct(Vector3 tach)
	{
		
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f)); //<= cetiri i sedam na deset
		
		
		if(Physics.Raycast(ray, out hit,30))
		{
			return hit.transform.name;
			
		}
		
		return string.Empty;
	}
	/// <summary>
	/// Buttons whose name contains Level are never animated. Otherwise Onoff 1 plays the scale-up
	/// forward with sound 1, and other values play it backwards from the end.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff)
	{
		if (!btn.name.Contains("Level"))
		{
			if (Onoff == 1)
			{
				ZvukGame.SendMessage("PustiZvuk",1);
				btn.animation["DugmeScaleUp"].speed = 1.0f;
				btn.animation.Play("DugmeScaleUp");
			}
			else
			{
				btn.animation["DugmeScaleUp"].speed = -1.0f;
				btn.animation["DugmeScaleUp"].normalizedTime = 1.0f;
				btn.animation.Play("DugmeScaleUp");
			}
		}
	}
}
