using UnityEngine;

/// <summary>
/// Delivery mode, ORIENTATION's twin: the delivery checkpoints counted in CH (4 is delivered), a
/// countdown, a win screen whose OK pays and loads the menu, and a time-out screen with reload and
/// exit, shown too when the cargo is lost.
/// </summary>
public class DOSTAVKA_MODE : MonoBehaviour {

	public static int DOSTAVKA_MODES;
	public static int CH;
	public static int DOST;
	public static int TIME_OUT;
	public static int MONEY_ADDS;

	RaycastHit hit;

	public GameObject RELOAD;
	public GameObject EXIT_TIMEOUT;
	public GameObject SHOW_TIMEOUT;
	public Sprite SHOW_TIMEOUT_RUS;
	public GameObject win_img;
	public Sprite win_img_rus;
	public GameObject win_ok;
	public GameObject SOUND;
	public GameObject camera;
	public GUIText DOSTAVKATIME_GUI;
	public int minute = 5;
	public float second = 30;

	void OnGUI()
	{
		if (second > 10)
		{
			DOSTAVKATIME_GUI.guiText.text = ("0:0" + minute + ":" + (int)second);
		}
		if (second < 10)
		{
			DOSTAVKATIME_GUI.guiText.text = ("0:0" + minute + ":0" + (int)second);
		}
	}

	void Start()
	{
		// Statics survive a level load; DOSTAVKA_MODES is the menu's.
		CH = 0;
		DOST = 0;
		TIME_OUT = 0;
		RELOAD.SetActive(false);
		SOUND.SetActive(false);
		if (PlayerPrefs.GetInt("LANGUAGE") == 1)
		{
			SHOW_TIMEOUT.GetComponent<SpriteRenderer>().sprite = SHOW_TIMEOUT_RUS;
			win_img.GetComponent<SpriteRenderer>().sprite = win_img_rus;
		}
	}

	void Update()
	{
		if (Time.frameCount % 20 == 0)
		{
			if (!CarChange.selectScreen)
			{
				DOSTAVKATIME_GUI.guiText.enabled = true;
			}
			// Lost cargo ends the run: no more checkpoints count.
			if (Checkpoint.OP > 0 && proverkaGRUZ.LOST == 0)
			{
				CH++;
				DOST = CH;
				Checkpoint.OP = 0;
			}
		}

		// The run is over: delivered, timed out or the cargo lost.
		if (CH < 4 && TIME_OUT == 0 && proverkaGRUZ.LOST == 0 && !CarChange.selectScreen)
		{
			if (second < 1 && minute > 0)
			{
				minute -= 1;
				second = 59;
			}
			if (second > 0 && !PAUSE.PAUSES)
			{
				second -= Time.deltaTime;
			}
			if (minute == 0 && second < 1)
			{
				TIME_OUT = 1;
			}
		}

		// Timed out or the cargo lost: the time-out screen, over the cargo-lost image when lost.
		if ((TIME_OUT == 1 || proverkaGRUZ.LOST == 1) && waterline.SHOW_WATER_LEVEl != 2)
		{
			DOSTAVKATIME_GUI.guiText.enabled = false;
			camera.GetComponent<GUILayer>().enabled = false;
			CarControllerV2.canControls = 1;
			SmenaKamera.VIEW = 1;
			RELOAD.SetActive(true);
			SHOW_TIMEOUT.SetActive(true);
			if (Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				bool hits = Physics.Raycast(ray, out hit);
				if (hits && hit.collider.gameObject == RELOAD)
				{
					Application.LoadLevel(Application.loadedLevel);
					return;
				}
				if (hits && hit.collider.gameObject == EXIT_TIMEOUT)
				{
					Application.LoadLevel(0);
					return;
				}
			}
		}

		if (CH == 4 && waterline.SHOW_WATER_LEVEl != 2)
		{
			DOSTAVKATIME_GUI.guiText.enabled = false;
			camera.GetComponent<GUILayer>().enabled = false;
			CarControllerV2.canControls = 1;
			SmenaKamera.VIEW = 1;
			SOUND.SetActive(true);
			win_img.SetActive(true);
			if (Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == win_ok)
				{
					MONEY_ADDS = 1;
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") + 500);
					Application.LoadLevel(0);
					return;
				}
			}
		}
	}
}
