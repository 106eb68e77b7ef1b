/*
 * Shows a sliding high-score panel. Start takes the shared skin from SkinPlaceHolder, hides the
 * logo, reads the local main-mode and classic scores from Manager and starts getScores. Each OnGUI
 * call moves the panel in from the right edge. It draws whatever text the current download
 * returned, plus a button that switches mode and fetches the list again, plus buttons that each
 * pick a follow-up menu component. Once one of those is picked, that component is added a single
 * time and this panel slides off to the left and destroys itself. postScore signs a name and score
 * with Md5Sum and sends them to one of two endpoints, then refreshes the list.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class ExclusiveScores : MonoBehaviour
{
    /// <summary>
    /// Appended after name and score before hashing, so the server can check the hash only if it
    /// uses the same value.
    /// </summary>
    public string secretKey;
    public string addScoreUrl = "http://games.scoreserver.example/openfiregold/server-side-scripts/addscore.php?";
    public string addClassicScoreUrl = "http://games.scoreserver.example/openfiregold/server-side-scripts/classicaddscore.php?";
    public string highscoreUrl = "http://games.scoreserver.example/openfiregold/server-side-scripts/display-exclusive.php?";
    /// <summary>
    /// Current list request; getScores replaces it and OnGUI polls its isDone and data, so the
    /// screen always shows the most recent fetch.
    /// </summary>
    private object hs_get;
    private object classicHs_get;
    public string enteredString = string.Empty;
    public string userName = string.Empty;
    private object errors;
    public object errorText;
    public string backgroundBoxText = "Loading High Scores";
    public string highScoreStatus = "Post Your Highscore";
    private float m_TimeStamp = Time.time;
    private bool cursor = false;
    private string cursorChar = string.Empty;
    public int classicScore = 0;
    public int ofgScore = 0;
    private int oldClassicScore = 0;
    private int oldOFGScore = 0;
    /// <summary>
    /// Either "huns" or "classic". It picks the list requested by getScores, the title and the
    /// toggle label.
    /// </summary>
    private string gameMode = "huns";
    private bool disableSubmitButton = false;
    public string highScoreName;
    public GUISkin theSkin;
    private Vector2 scrollPosition = Vector2.zero;
    private Vector2 scrollPosition2 = Vector2.zero;
    public bool submittedClassicHighscore = false;
    public bool submittedOfgHighscore = false;
    public string version = "20081119";
    private bool hasAttachedScript = false;
    public int slideSpeed = 12;
    public int buttonWidth = 200;
    public int labelWidth = 550;
    /// <summary>
    /// Panel's left edge in pixels. It starts one pixel past the right edge of the screen, so the
    /// first frame draws nothing visible.
    /// </summary>
    private int xPos = Screen.width + 1;
    private int xPos2 = (checked(Screen.width + 1));
    /// <summary>
    /// Name of the component to add on slide-out; whichever button was pressed last in the event
    /// wins.
    /// </summary>
    private string menuScript = string.Empty;
    private bool canSlideOut = false;
    private object logoDisplay;
    private int toolbarInt = 0;
    private string Menu = string.Empty;
    private object skinPlaceholder;
    /// <summary>
    /// Latches the standard-scores button so repeated clicks cannot reassign menuScript.
    /// </summary>
    private bool hasClickedScores = false;

    public virtual void Start()
    {
        this.skinPlaceholder = UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder));
        this.theSkin = ((GUISkin) RuntimeServices.Coerce(RuntimeServices.GetProperty(this.skinPlaceholder, "theSkin"), typeof(GUISkin)));
        UnityRuntimeServices.Invoke(this.skinPlaceholder, "playWhoosh", new object[0], typeof(MonoBehaviour));
        this.logoDisplay = UnityEngine.Object.FindObjectOfType(typeof(LogoDisplay));
        UnityRuntimeServices.Invoke(this.logoDisplay, "RemoveLogo", new object[0], typeof(MonoBehaviour));
        this.highScoreStatus = Manager.instance.PostScoresTitle();
        this.classicScore = Manager.instance.GetClassicHighScore();
        this.oldClassicScore = 0;
        this.oldOFGScore = 0;
        this.ofgScore = Manager.instance.GetOFGHighScore();
        this.enteredString = string.Empty;
        this.StartCoroutine_Auto(this.getScores());
    }

    /// <summary>
    /// Gets the UTF-8 bytes, hashes them with MD5, and joins each byte as two lowercase hex digits;
    /// byte 10 gives Convert.ToString(10, 16) = "a", padded to "0a". MD5 yields 16 bytes, so the
    /// string is already 32 characters and the final PadLeft changes nothing.
    /// </summary>
    public static string Md5Sum(object strToEncrypt)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        object bytes = UnityRuntimeServices.Invoke(encoding, "GetBytes", new object[1] { strToEncrypt }, typeof(MonoBehaviour));
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        object hash = UnityRuntimeServices.Invoke(md5, "ComputeHash", new object[1] { bytes }, typeof(MonoBehaviour));
        string ret = string.Empty;
        for (int i = 0; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", i, RuntimeServices.GetProperty(hash, "Length"))); i = (checked(i + 1)))
        {
            ret = (string) RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", ret, RuntimeServices.Invoke(RuntimeServices.Invoke(typeof(System.Convert), "ToString", new object[2] { RuntimeServices.GetSlice(hash, string.Empty, new object[1] { i }), 16 }), "PadLeft", new object[2] { 2, "0"[0] })), typeof(string));
        }
        return ret.PadLeft(32, "0"[0]);
    }

    public virtual IEnumerator postScore(object name, object score, object mode)
    {

        // The dynamic addition concatenates as strings. Name "Ann" and score 1200 hash "Ann1200"
        // followed by secretKey, in that order.
        string key = Md5Sum(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", name, score), this.secretKey));
        string url = null;
        
        // Any mode other than "huns" goes to the classic endpoint. The name is URL-escaped but the
        // score is appended as is.
        if (object.Equals(mode, "huns"))
        {
            url = (string) RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(this.addScoreUrl, "name="), UnityEngine.WWW.EscapeURL(name.ToString())), "&score="), score), "&hash="), key), "&version="), this.version), typeof(string));
        }
        else
        {
            url = (string) RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(this.addClassicScoreUrl, "name="), UnityEngine.WWW.EscapeURL(name.ToString())), "&score="), score), "&hash="), key), "&version="), this.version), typeof(string));
        }
            
        UnityEngine.WWW post = new UnityEngine.WWW(url);
        yield return post;

        // On failure only the error fields change, and the list is not refreshed.
        if (post.error != null)
        {
            MonoBehaviour.print(RuntimeServices.op_Addition("There was an error posting the high score: ", post.error));
            this.errors = true;
            this.errorText = RuntimeServices.op_Addition("There was an error posting the high score: ", post.error);
        }
        else
        {
            // On success it shows the submitted label, reloads the list so the new entry can
            // appear, and re-enables submitting.
            this.highScoreStatus = Manager.instance.SubmittedScoreLabel();
            this.StartCoroutine_Auto(this.getScores());
            this.disableSubmitButton = false;
        }
    }

    public virtual IEnumerator getScores()
    {
        this.backgroundBoxText = Manager.instance.FetchingScoresTitle();
        // Gives, for example, highscoreUrl followed by "mode=classic". The query separator is
        // expected to be part of highscoreUrl already.
        string url = (string) RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", this.highscoreUrl, "mode="), this.gameMode.ToString());
        this.hs_get = new UnityEngine.WWW(url);
        yield return hs_get;

        // The error string is turned into a boolean, so only a reported error sets errors and
        // errorText.
        if (RuntimeServices.ToBool(RuntimeServices.GetProperty(this.hs_get, "error")))
        {
            this.errors = true;
            MonoBehaviour.print(RuntimeServices.InvokeBinaryOperator("op_Addition", "There was an error getting the high score: ", RuntimeServices.GetProperty(this.hs_get, "error")));
            this.errorText = RuntimeServices.InvokeBinaryOperator("op_Addition", "There was an error getting the high score: ", RuntimeServices.GetProperty(this.hs_get, "error"));
        }
    }

    /// <summary>
    /// Runs on every OnGUI call, so speed is per GUI event, not per second. With a 1024-pixel
    /// screen and slideSpeed 12, xPos goes from 1025 to 5 in 85 steps and stops because 5 is not
    /// above 10.
    /// </summary>
    public virtual void SlideIn()
    {
        if (this.xPos > 10f)
        {
            this.xPos = this.xPos - this.slideSpeed;
        }
        if (this.xPos2 > 10f)
        {
            this.xPos2 = this.xPos2 - this.slideSpeed;
        }
    }

    /// <summary>
    /// Moves left until the whole panel is off screen; with defaults the limit is -(200 + 550 + 1)
    /// = -751. It then restores the logo and removes this component.
    /// </summary>
    public virtual void SlideOut()
    {
        if (this.xPos > (checked(this.buttonWidth + this.labelWidth + 1) * -1))
        {
            this.xPos = this.xPos - this.slideSpeed;
        }
        else
        {
            UnityRuntimeServices.Invoke(this.logoDisplay, "BringBackLogo", new object[0], typeof(MonoBehaviour));
            UnityEngine.Object.Destroy(this.GetComponent(typeof(ExclusiveScores)));
        }
    }
    
    public virtual void OnGUI()
    {
        // Called every GUI event, so the logo stays hidden until SlideOut brings it back.
        UnityRuntimeServices.Invoke(this.logoDisplay, "RemoveLogo", new object[0], typeof(MonoBehaviour));
        Manager manager = Manager.instance;
        GUI.skin = this.theSkin;
        this.SlideIn();
        // The next menu is added only once, while this panel keeps drawing as it slides out. If
        // slide-out starts before slide-in finishes, both subtract and the panel moves twice as
        // fast.
        if (this.canSlideOut)
        {
            if (!this.hasAttachedScript)
            {
                base.gameObject.AddComponent(this.menuScript);
                this.hasAttachedScript = true;
            }
            this.SlideOut();
        }

        manager = Manager.instance;
        GUI.skin = this.theSkin;
        /*Background and group*/
        GUI.BeginGroup(new UnityEngine.Rect(this.xPos, (UnityEngine.Screen.height - 155) / 2, 770, 180));
        GUILayout.BeginArea(new UnityEngine.Rect(0f, 5f, 300f, 175f));


        if (this.gameMode == "huns")
            this.backgroundBoxText = Manager.instance.Top30ScoresTitle();
        else
            this.backgroundBoxText = Manager.instance.Top30ClassicScoresTitle();
        
        string toggleModeLabel;
        if (this.gameMode == "huns")
            toggleModeLabel = manager.ShowClassicScores();
        else
            toggleModeLabel = manager.ShowHunsScores();

        bool toggleModeButton = false;
        // The toggle and the list appear only once a request exists and has finished, so they
        // vanish during each refetch.
        if (!RuntimeServices.EqualityOperator(this.hs_get, null) && RuntimeServices.ToBool(RuntimeServices.GetProperty(this.hs_get, "isDone")))
            toggleModeButton = GUILayout.Button(toggleModeLabel, new GUILayoutOption[1]{GUILayout.Width(230f)});

        if (!RuntimeServices.EqualityOperator(this.hs_get, null) && RuntimeServices.ToBool(RuntimeServices.GetProperty(this.hs_get, "isDone")))
            UnityRuntimeServices.Invoke(typeof(GUILayout), "Label", new object[1] { RuntimeServices.GetProperty(this.hs_get, "data") }, typeof(MonoBehaviour));

        GUILayout.EndArea();

        // The mode changes before getScores runs, because getScores reads gameMode when it builds
        // the URL.
        if (toggleModeButton)
        {
            if (this.gameMode == "huns")
            {
                this.gameMode = "classic";
                this.StartCoroutine_Auto(this.getScores());
            }
            else
            {
                this.gameMode = "huns";
                this.StartCoroutine_Auto(this.getScores());
            }
        }

        GUILayout.BeginArea(new UnityEngine.Rect(270f, 10f, 250f, 150f));

        bool phsButton = GUILayout.Button(manager.PostScoresTitle(), new GUILayoutOption[0]);
        bool twitterButton = GUILayout.Button(manager.PostYourScoreOnTwitterLabel(), new GUILayoutOption[0]);
        bool recommendButton = GUILayout.Button(manager.RecommendButton(),new GUILayoutOption[0]);
        bool standardScoresButton;
        // The standard-scores button is offered only in the Windows and macOS players and the
        // macOS editor.
        if ((Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer) || Application.platform == RuntimePlatform.OSXEditor)
        {
            standardScoresButton = GUILayout.Button(manager.StandardScoresButton(),new GUILayoutOption[0]);
            if (standardScoresButton && !this.hasClickedScores)
            {
				this.menuScript = "HighScores";
				this.canSlideOut = true;
				this.hasClickedScores = true;
			}
		}

        bool back = GUILayout.Button(manager.BackButton(),new GUILayoutOption[0]);

        if (phsButton)
        {
            this.menuScript = "PostHighScore";
            this.canSlideOut = true;
        }
        if (twitterButton)
        {
            this.menuScript = "TwitterPost";
            this.canSlideOut = true;
        }
        if (recommendButton)
        {
            this.menuScript = "FriendRecommend";
            this.canSlideOut = true;
        }
        if (back)
        {
            this.menuScript = "MainMenu";
            this.canSlideOut = true;
        }
        
        GUILayout.EndArea();

        GUILayout.BeginArea(new UnityEngine.Rect(550f, 10f, 300f, 150f));

        // Shows the main-mode and classic scores captured in Start, each under its label.
        GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(manager.YourHunsScoreLabel(), "\n"), this.ofgScore.ToString()), "\n"), manager.YourClassicScoreLabel()),"\n"), this.classicScore.ToString()), new GUILayoutOption[0]);

        GUILayout.EndArea();


        GUI.EndGroup();
    }

    public void Main()
    {
    }
}
