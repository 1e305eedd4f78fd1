/*
 * Builds the ball-material shop. Awake loads which materials are owned from a JSON file and sizes
 * one panel per material. Start highlights the selected material. SelectedChange moves the
 * highlight, saves the choice through DataControl and logs it to Firebase Analytics.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.IO;
using Firebase.Analytics;


public class BallMaterialsControl : MonoBehaviour
{
    private string FileName;
    public Sprite[] MaterialPngs;
    public bool[] Materials;
    public int SelectedMaterial;
    GameObject GameData;

    void Awake()
    {


        // The panel count comes from the inspector array before Load can replace it, so each index
        // below this count needs a MaterialBuyPre (i) object and a sprite.
        int lengh = Materials.Length;
        // Panel width follows screen height and is truncated to int; for a 1080-pixel screen, (891
        // - 17) * 0.7407407 gives 647, and Content becomes 647 times the panel count wide.
        int size = (int)((Screen.height * 0.825f - 17) * 0.7407407f);
        FileName = Application.persistentDataPath + "/Materials.dat";
        Load();
        // This is set after Load so the first material stays owned even if the saved file says
        // otherwise.
        Materials[0] = true;
        GameObject.Find("Content").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, size * lengh);
        for (int i = 0; i < lengh; i++)
        {
            GameObject CurrentPre = GameObject.Find("MaterialBuyPre (" + i + ")");
            CurrentPre.GetComponent<LayoutElement>().preferredWidth = size;
            CurrentPre.transform.Find("MaterialBI").Find("Image").gameObject.GetComponent<Image>().sprite = MaterialPngs[i];
        }
    }

    private void Start()
    {

        GameData = GameObject.Find("GameData");
        SelectedMaterial = GameData.GetComponent<DataControl>().SelectedMaterial;
        GameObject SelectedMaterialPanel = GameObject.Find("MaterialBuyPre (" + SelectedMaterial + ")");
        SelectedMaterialPanel.GetComponent<Animator>().SetBool("Selected", true);


    }

    public void Save()
    {

        BallMaterial Bm = new BallMaterial();
        Bm.Materials = Materials;
        File.WriteAllText(FileName, JsonUtility.ToJson(Bm));
    }
    public void Load()
    {
        // With no file, or with JSON that has no Materials array, the inspector values stay in
        // place.
        if (File.Exists(FileName))
        {
            BallMaterial Bm = JsonUtility.FromJson<BallMaterial>(File.ReadAllText(FileName));
            if (Bm != null && Bm.Materials != null)
            {
                Materials = Bm.Materials;
            }
        }
    }

    public void SelectedChange(int PreNumber)
    {
        // The old panel's highlight is cleared before SelectedMaterial changes, because the panel
        // name is built from that field.
        GameObject CurrentSelect = GameObject.Find("MaterialBuyPre (" + SelectedMaterial + ")");
        CurrentSelect.GetComponent<Animator>().SetBool("Selected", false);
        SelectedMaterial = PreNumber;
        CurrentSelect = GameObject.Find("MaterialBuyPre (" + SelectedMaterial + ")");
        CurrentSelect.GetComponent<Animator>().SetBool("Selected", true);
        GameData.GetComponent<DataControl>().SelectedMaterial = SelectedMaterial;
        GameData.GetComponent<DataControl>().Save();
        string Type = "Ball";
        string Value = PreNumber.ToString();
        Debug.Log(Type + " " + Value);
        Parameter[] Parameters = {
          new Parameter(FirebaseAnalytics.ParameterContentType, Type),
          new Parameter(FirebaseAnalytics.ParameterItemId, Value)
        };
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventSelectContent, Parameters);

    }
}
[Serializable]
class BallMaterial
{
    public bool[] Materials;
}
