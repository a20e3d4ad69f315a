/*
 * Plays a countdown on its own children, half a second per step, and then hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameTimer : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		
	}

    private void Start()
    {
        
    }

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// Must be called while this object is active, since Unity cannot start a coroutine on an
    /// inactive object.
    /// </summary>
    public void ActivateTimerObj()
    {
        StartCoroutine(ActivateTimer());
    }

    IEnumerator ActivateTimer()
    {
        // Hides every child first so a rerun starts clean; at least four children are needed
        // because indices 0 to 3 are used.
        int count = transform.childCount;
        for (int i = 0; i < count; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        yield return new WaitForEndOfFrame();
        // Child 3 stays on for the whole 1.5 seconds while children 0, 1 and 2 show in turn for
        // 0.5 s each.
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(3).gameObject.SetActive(true);
        yield return new WaitForSeconds(.5f);
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
        yield return new WaitForSeconds(.5f);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).gameObject.SetActive(true);
        yield return new WaitForSeconds(.5f);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(3).gameObject.SetActive(false);
        gameObject.SetActive(false);

    }
    void OnDisable()
    {
    }

}
