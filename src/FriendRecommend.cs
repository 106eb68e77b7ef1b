/*
 * Shows a form that recommends the game by email. Awake takes the shared skin and plays the whoosh
 * sound. OnGUI slides the panel in to the centre and collects a name, a sender address and a
 * recipient address. When the send button is pressed and these pass a simple check, Email posts
 * them with an MD5 signature and the current language. After any send attempt or a press of back,
 * a HighScores component is added and this panel slides off to the left and destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class FriendRecommend : MonoBehaviour
{
    private object send_email;
    public string enteredString = string.Empty;
    private object errors;
    public object errorText;
    private float m_TimeStamp = Time.time;
    private bool cursor = false;
    /// <summary>
    /// Appended last before hashing; the server must use the same value to verify the hash.
    /// </summary>
    public string secretKey = "YOUR_SECRET_KEY";
    private bool enteredUsername = false;
    private object highScoreStatus;
    private string nameString = string.Empty;
    private string fromString = string.Empty;
    private string toString = string.Empty;
    private string email_url = "http://games.scoreserver.example/openfiregold/server-side-scripts/email-recommend.php";
    public GUISkin theSkin;
    private int xPos = Screen.width + 1;
    private bool hasAttachedScript = false;
    public int slideSpeed = 12;
    public int buttonWidth = 200;
    private string menuScript = string.Empty;
    public Texture2D logo;
    private object logoDisplay;
    private bool canSlideOut = false;
    private object skinPlaceholder;

    public virtual void Awake()
    {
        this.skinPlaceholder = UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder));
        this.theSkin = ((GUISkin) RuntimeServices.Coerce(RuntimeServices.GetProperty(this.skinPlaceholder, "theSkin"), typeof(GUISkin)));
        UnityRuntimeServices.Invoke(this.skinPlaceholder, "playWhoosh", new object[0], typeof(MonoBehaviour));
        this.logoDisplay = UnityEngine.Object.FindObjectOfType(typeof(LogoDisplay));
    }

    /// <summary>
    /// Stops at the horizontal centre for buttonWidth; with a 1024-pixel screen and width 200 it
    /// stops once xPos is at or below 412, one 12-pixel step per GUI event.
    /// </summary>
    public virtual void SlideIn()
    {
        if (this.xPos > (checked(Screen.width - this.buttonWidth) / 2))
        {
            this.xPos = this.xPos - this.slideSpeed;
        }
    }
    /// <summary>
    /// With the default buttonWidth it moves left until xPos is at or below -400, then removes this
    /// component.
    /// </summary>
    public virtual void SlideOut()
    {
        if (this.xPos > (checked(this.buttonWidth + 200) * -1))
        {
            this.xPos = this.xPos - this.slideSpeed;
        }
        else
        {
            UnityEngine.Object.Destroy(this.GetComponent("FriendRecommend"));
        }
    }

    /// <summary>
    /// Same hex MD5 routine as in ExclusiveScores: two lowercase hex digits per byte, 32 characters
    /// in all.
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

    public virtual IEnumerator Email(object to, object from, object name)
    {
        {
            // Hashes recipient, sender, name and secretKey, joined in that order; changing the
            // order breaks the server's check.
            string key = Md5Sum(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", to, from), name), this.secretKey));
            UnityEngine.WWWForm form = new UnityEngine.WWWForm();
            UnityRuntimeServices.Invoke(form, "AddField", new object[2] { "toEmail", to }, typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(form, "AddField", new object[2] { "fromEmail", from }, typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(form, "AddField", new object[2] { "name", name }, typeof(MonoBehaviour));
            form.AddField("hash", key);
            form.AddField("language", Manager.instance.GetLanguage());
            this.send_email = new UnityEngine.WWW(this.email_url, form);
            // Waits for the POST. The response is printed and slide-out back to HighScores is
            // scheduled whether or not the send failed.
            yield return this.send_email;
            MonoBehaviour.print(RuntimeServices.GetProperty(this.send_email, "data"));
            this.menuScript = "HighScores";
            this.canSlideOut = true;
            if (RuntimeServices.ToBool(RuntimeServices.GetProperty(this.send_email, "error")))
            {
                MonoBehaviour.print("Sorry, there was an sending your email");
                this.errors = true;
                this.errorText = "There was an error sending your email";
            }
        }
    }

    public virtual void OnGUI()
    {
        this.SlideIn();
        // HighScores is added once and drawn while this panel leaves.
        if (this.canSlideOut)
        {
            if (!this.hasAttachedScript)
            {
                base.gameObject.AddComponent(this.menuScript);
                this.hasAttachedScript = true;
            }
            this.SlideOut();
        }
        Manager manager = Manager.instance;
        
        GUI.skin = this.theSkin;
        // Vertically centres a 140-pixel band, for example (768 - 140) / 2 = 314.
        GUI.BeginGroup(new UnityEngine.Rect(this.xPos, (UnityEngine.Screen.height - 140) / 2, 601, 150));


        GUILayout.BeginHorizontal( new GUILayoutOption[1]{GUILayout.Width(this.buttonWidth)});
        GUILayout.BeginVertical(new GUILayoutOption[1]{GUILayout.Width(100f)});
        GUILayout.Label(manager.RecommendLabel(), new GUILayoutOption[1]{GUILayout.Width(160f)});
        GUILayout.Label(manager.RecommendNameLabel(), new GUILayoutOption[0]);
        this.nameString = GUILayout.TextField(this.nameString, new GUILayoutOption[1]{GUILayout.Width(120f)});
        GUILayout.Label(manager.RecommendFromEmailLabel(), new GUILayoutOption[0]);
        this.fromString = GUILayout.TextField(this.fromString, new GUILayoutOption[1]{GUILayout.Width(120f)});
        GUILayout.EndVertical();
        GUILayout.BeginVertical(new GUILayoutOption[1]{GUILayout.Width(200f)});
        bool sendButton = GUILayout.Button(manager.RecommendButton(), new GUILayoutOption[0]);
        bool backButton = GUILayout.Button(manager.BackButton(), new GUILayoutOption[0]);
        GUILayout.Label(manager.RecommendToEmailLabel(), new GUILayoutOption[0]);
        this.toString = GUILayout.TextField(this.toString, new GUILayoutOption[1]{GUILayout.Width(120f)});
        // A send needs both addresses to contain "@" and "." and a name of at least two
        // characters. A press that fails the check does nothing.
        if (sendButton && this.toString.Contains("@") && this.toString.Contains(".") && this.fromString.Contains("@") && this.fromString.Contains(".") && this.nameString.Length > 1)
        {
            this.StartCoroutine_Auto(this.Email(this.toString, this.fromString, this.nameString));
        }
        if (backButton)
        {
            this.menuScript = "HighScores";
            this.canSlideOut = true;
        }
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();


        GUI.EndGroup();
    }

    public void Main()
    {
    }
}
