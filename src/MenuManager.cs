using UnityEngine;

/// <summary>
/// Only holds references to four screens and has no behaviour of its own.
/// </summary>
public class MenuManager :MonoBehaviour {

    public GameObject MainMenuScreen;
    public GameObject PauseScreen;
    public GameObject InGameScreen;
    public GameObject GameOverScreen;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
