/*
 * Handles a collectible star. At start, it floats only while the saved flags show it uncollected.
 * Touching it counts it in LevelController, plays the star image animation and a sound, then hides
 * it.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.FirstPerson;

public class ColliderScript : MonoBehaviour {
    public int star_number;
    GameObject star;
    GameObject GameData;
    GameObject Scripts;
    void Start() {
        GameData = GameObject.Find("GameData");
        Scripts = GameObject.Find("Scripts");
        star = gameObject;
        GameObject CurrentLevelObje = GameObject.Find("CurrentLevelObje");

        // star_number is 1-based, so star 1 reads star123[0].
        star.GetComponent<AnimationScript>().isFloating = !CurrentLevelObje.GetComponent<CurrentLevelObje>().star123[star_number - 1];
    }

    void OnTriggerEnter(Collider impact_object)
    {   
        Scripts.GetComponent<LevelController>().StarNumberCheck++;
        Scripts.GetComponent<LevelController>().StarCheck[star_number-1] = true;
        ImageHandler();
        
        GameObject.Find("Cameras").GetComponent<AudioSource>().Play();
        star.SetActive(false);
    }
    void ImageHandler()
    {
        GameObject StarImages = GameObject.Find("StarImages");
        // The trigger follows the running count, so the second star touched fires "Star2" whatever
        // its star_number.
        StarImages.GetComponent<Animator>().SetTrigger("Star" + Scripts.GetComponent<LevelController>().StarNumberCheck);
    }
}
