/*
 * Runs the play scene's buttons and its settings and help popups, and wires every button to its
 * handler when the scene starts. Music and sound on/off states are stored in PlayerPrefs and shown
 * on the settings buttons. The settings popup saves gamestatus into savedgamestatus on open and
 * restores it on close, so it must open before it closes. The help button shows a rewarded video
 * ad when one is available, then pauses time and opens the help view with drawn hint lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class playscene : MonoBehaviour
{
    void Start()
    {
        // The audio objects are looked up by name, so every later GetComponent<AudioSource> call
        // needs objects with these exact names in the scene.
        bgsound = GameObject.Find("bgsound");
        btnsound = GameObject.Find("btnsound");
        popupstate = string.Empty;
        levelno.text = PlayerPrefs.GetString("level");
        restartbtn.onClick.AddListener(() => { restartbtnaction(); });
        // Handlers that return IEnumerator are started through StartCoroutine, because calling an
        // iterator method directly runs none of its body.
        menubtn.onClick.AddListener(() => { StartCoroutine(menubtnaction()); });
        helpbtn.onClick.AddListener(() => { helpbtnaction(); });
        settingbtn.onClick.AddListener(() => { settingbtnaction(); });
        svclosebtn.onClick.AddListener(() => { svclosebtnaction(); });
        svmusicbtn.onClick.AddListener(() => { svmusicbtnaction(); });
        svsoundbtn.onClick.AddListener(() => { svsoundbtnaction(); });
        hvclosebtn.onClick.AddListener(() => { hvclosebtnaction(); });
        // The game-over and game-complete buttons reuse the same menu, restart and next-level
        // handlers.
        govmainmenuview.onClick.AddListener(() => { StartCoroutine(menubtnaction()); });
        govplayagainview.onClick.AddListener(() => { restartbtnaction(); });
        gcvmainmenubtn.onClick.AddListener(() => { StartCoroutine(menubtnaction()); });
        gcvnextlevelbtn.onClick.AddListener(() => { StartCoroutine(nextlevelbtnaction()); });
        gcvplayagainbtn.onClick.AddListener(() => { restartbtnaction(); });
        setlevel();

        // A stored 1 means muted. A missing key reads as 0, so music and sound start on.
        if (PlayerPrefs.GetInt("music") == 1) { svmusicbtn.GetComponent<Image>().sprite = soundoff; bgsound.GetComponent<AudioSource>().mute = true; } 
        else { svmusicbtn.GetComponent<Image>().sprite = soundon; bgsound.GetComponent<AudioSource>().mute = false; }

        if (PlayerPrefs.GetInt("sound") == 1) { svsoundbtn.GetComponent<Image>().sprite = soundoff; btnsound.GetComponent<AudioSource>().mute = true; }
        else { svsoundbtn.GetComponent<Image>().sprite = soundon; btnsound.GetComponent<AudioSource>().mute = false; }
    }

    private void settingbtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        settingview.SetActive(true);
        // The current status is kept so the close button can put it back after the popup forces
        // "6".
        savedgamestatus = gamestatus;
        popupstate = "a";
        gamestatus = "6";
    }

    private void svclosebtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        gamestatus = savedgamestatus;
        popupstate = "c";
        settingview.SetActive(false);
    }
   
    private void svmusicbtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        // Flips the stored value: 0 becomes 1 (muted, soundoff sprite), and any other value
        // becomes 0.
        if (PlayerPrefs.GetInt("music") == 0) { PlayerPrefs.SetInt("music", 1); svmusicbtn.GetComponent<Image>().sprite = soundoff; bgsound.GetComponent<AudioSource>().mute = true; }
        else { PlayerPrefs.SetInt("music", 0); svmusicbtn.GetComponent<Image>().sprite = soundon; bgsound.GetComponent<AudioSource>().mute = false; }
    }
    
    private void svsoundbtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        if (PlayerPrefs.GetInt("sound") == 0) { PlayerPrefs.SetInt("sound", 1); svsoundbtn.GetComponent<Image>().sprite = soundoff; btnsound.GetComponent<AudioSource>().mute = true; }
        else { PlayerPrefs.SetInt("sound", 0); svsoundbtn.GetComponent<Image>().sprite = soundon; btnsound.GetComponent<AudioSource>().mute = false; }
    }

    private void restartbtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        // Reloading the active scene by name resets it, and the level pref is unchanged, so the
        // same level restarts.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    IEnumerator menubtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        // Waiting 0.2 seconds lets the click sound start before the scene changes.
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("levelscene");
    }

    IEnumerator nextlevelbtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.2f);
        // The level is stored as a string. For example, with "4" and a level count of "10", the
        // level becomes "5" and the scene reloads; with "10" it goes back to levelscene.
        int levelno = int.Parse(PlayerPrefs.GetString("level"));

        // Levels below levelcounttext advance by one; the last level returns to level selection.
        if (levelno < int.Parse(levelscene.levelcounttext)) { 
        levelno++;
        PlayerPrefs.SetString("level", levelno.ToString());
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        else { SceneManager.LoadScene("levelscene"); }
    }

    private void helpbtnaction()
    {
        btnsound.GetComponent<AudioSource>().Play();
        Destroy(GameObject.Find("hintmsg"));
        ADCVideoZone getVZ = ADCAdManager.GetVideoZoneObjectByKey(zoneIdKey);
        string getAndroidZoneId = ADCAdManager.GetZoneIdByKey(zoneIdKey);
        // Help opens only for a rewarded zone with a video ready; otherwise the button only plays
        // the click and removes hintmsg.
        if (getVZ.zoneType == ADCVideoZoneType.AdColonyRewardedVideo && AdColony.IsVideoAvailable(getAndroidZoneId))
        {
            AdColony.ShowVideoAd(getAndroidZoneId);
            // The help view is not tied to the ad's end; it opens 0.5 seconds after the ad is
            // requested.
            StartCoroutine(showhelpbg());
        }
    }

    IEnumerator showhelpbg()
    {
        yield return new WaitForSeconds(0.5f);
        gamestatus = "6";
        // A time scale of 0 pauses time-scaled updates, and nothing here sets it back.
        Time.timeScale = 0;
        helpview.SetActive(true);
        hvclosebtn.gameObject.SetActive(true);
        canv.SetActive(false);
        makeline();
    }

    void drawline(List<Vector3> vertices)
    {
        GameObject myLine = new GameObject();
        // vertices must hold at least one point, or this index throws.
        myLine.transform.position = vertices[0];
        myLine.AddComponent<LineRenderer>();
        myLine.name = "helpline";
        // Each line gets its own object with the same name and tag, so every hint line can be
        // found by tag. The tag must be defined in the project, or assigning it throws.
        myLine.tag = "helps";
        LineRenderer lr = myLine.GetComponent<LineRenderer>();
        lr.SetWidth(0.3f, 0.3f);
        lr.material = whitemat;
        // The vertex count matches the list size, so each point gets a position.
        lr.SetVertexCount(vertices.Count);
        for (int i = 0; i < vertices.Count; i++)
        {
            lr.SetPosition(i, vertices[i]);
        }
    }

    void drawdot(List<Vector3> vertices)
    {
        // Only the first vertex is used, placing one dot prefab that carries the same name and tag
        // as the lines.
        GameObject myLine = (GameObject)Instantiate(dot, Vector3.zero, Quaternion.identity);
        myLine.transform.position = vertices[0];
        myLine.name = "helpline";
        myLine.tag = "helps";
    }
}
