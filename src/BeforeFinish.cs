/*
 * On any trigger entry, copies LevelController.start into beforefinish on the Scripts object.
 */
using UnityEngine;

public class BeforeFinish : MonoBehaviour {

	

	
	private void OnTriggerEnter()
    {
        GameObject Scripts = GameObject.Find("Scripts");
        Scripts.GetComponent<LevelController>().beforefinish = Scripts.GetComponent<LevelController>().start;

    }
}
