using UnityEngine;
using UnityEngine.UI;

public class Dry_main : MonoBehaviour
{
    public Button dd;
    // Start is called before the first frame update
    void Start()
    {
		DorbeVan.HideAddBanner();
        // Forces a 3:2 aspect regardless of screen shape.
        Camera.main.aspect = 1.5f;
        GameManager.Instance.dPotCount = 0;
        GameObject.Find("tPotDry").GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void click3()
    {
        DorbeVan.ShowInterstitial();
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        // LoadLevel replaces the scene right after Play(), so the click sound may be cut off
        // unless its object survives scene loads.
        Application.LoadLevel("CrackScene");
    }
}
