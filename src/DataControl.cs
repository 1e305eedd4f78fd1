/*
 * Holds global progress and settings on a GameData object that survives scene loads, using
 * Gamedatas as the JSON shape written to Gamedata.dat under persistentDataPath. Awake loads the
 * file and then keeps the first instance as the static control, destroying any later GameData
 * object. Save copies every field into a Gamedatas and rewrites the whole file. Load copies them
 * back and applies Mute to the AudioSource.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
class Gamedatas
{
	public int Gold;
	public int LevelPass;
	public int SumStar;
	public int ExtraTime;
	public int CurrentLevel;
	public int CurrentStage;
    public int SelectedMaterial;
    public float Sensitivity_control;
    public string LastScene;
    public int[] Stages;
    public bool Mute;
    public bool WantGPS;
    public long lastTicks;
}
public class DataControl : MonoBehaviour {
    public string LastScene;
	public int Gold;
	public int LevelPass;
	public int SumStar;
	public int ExtraTime;
	public int CurrentStage;
	public int CurrentLevel;
    public int SelectedMaterial;
    public float Sensitivity_control;
    /// <summary>
    /// Six stages by default; a loaded file replaces the array with whatever length was saved.
    /// </summary>
    public int[] Stages = new int[6];
    public bool Mute;
    public bool WantGPS;
    public long lastTicks;

	/// <summary>
	/// Set only by the first instance that runs Awake.
	/// </summary>
	public static DataControl control;
    string FileName;
    int say;
    void Awake()
	{
		say = 0;
        SelectedMaterial = 0;
		FileName = Application.persistentDataPath + "/Gamedata.dat";
		Load ();
		// Load runs before this check, so a duplicate also reads the file and sets its AudioSource
		// before it is destroyed.
		if (control == null)
		{
			DontDestroyOnLoad(gameObject);
			control = this;
		}
		else
		{
			// Destroys the whole duplicate GameData object, not just this component.
			Destroy(gameObject);
		}
	}

	public void Save()//Call this method when you save
	{
		//Open a file at location.Here I have also specified the file name called "Gamedata.dat"
		//Example : If an android devise,the file location is Application.persistantDatapath+"/Gamedata.dat"
		Gamedatas data = new Gamedatas();
		data.Gold = Gold;
		data.LevelPass = LevelPass;
		data.SumStar = SumStar;
		data.ExtraTime = ExtraTime;
		data.CurrentLevel = CurrentLevel;
		data.CurrentStage = CurrentStage;
        data.SelectedMaterial = SelectedMaterial;
        data.Sensitivity_control = Sensitivity_control;
        data.Stages = Stages;
        data.Mute = Mute;
        data.WantGPS = WantGPS;
        data.LastScene = LastScene;
        data.lastTicks = lastTicks;


        // Overwrites any earlier file completely.
        File.WriteAllText(FileName, JsonUtility.ToJson(data));


	}

	public void Load()//Call this method when you load
	{
		//If the file path exits,then only you load
		if (File.Exists (FileName))
		{
			// Open file at location
			string json = File.ReadAllText(FileName);

			//Create data instance
			Gamedatas data = JsonUtility.FromJson<Gamedatas>(json);
            // When the JSON yields no object, every field keeps its current value.
            if (data != null)
            {
			Gold = data.Gold;
			LevelPass = data.LevelPass;
			SumStar = data.SumStar;
			ExtraTime = data.ExtraTime;
			CurrentLevel = data.CurrentLevel;
			CurrentStage = data.CurrentStage;
            SelectedMaterial = data.SelectedMaterial;
            Sensitivity_control = data.Sensitivity_control;
            // Replaces the default six-entry array with the saved one.
            Stages = data.Stages;
            Mute = data.Mute;
            WantGPS = data.WantGPS;
            LastScene = data.LastScene;
            lastTicks = data.lastTicks;
         }


        }

        // Runs even without a file, so with the default Mute of false the audio stays enabled.
        gameObject.GetComponent<AudioSource>().enabled = !Mute;
    }
}
