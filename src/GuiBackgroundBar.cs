/*
 * Draws the shared background band behind the menu panels and the version label, and asks Manager
 * for menu music after every frame's updates.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

    [System.Serializable]
    public class GuiBackgroundBar : MonoBehaviour
    {
        public GUISkin theSkin;
        public Manager Language;

        public virtual void Awake()
        {
            // Keeps a skin set in the inspector and only otherwise takes the one held by
            // SkinPlaceHolder.
            if (this.theSkin == null)
                this.theSkin = ((GUISkin) RuntimeServices.Coerce(RuntimeServices.GetProperty(UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder)), "theSkin"), typeof(GUISkin)));
            this.Language = ((Manager) UnityEngine.Object.FindObjectOfType(typeof(Manager)));
        }

        public virtual void OnGUI()
        {
            GUI.skin = this.theSkin;
            GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - 60, 5, 200, 20), Manager.softwareVersion);
            // A full-width band 190 pixels high, starting at (Screen.height - 150) / 2, for
            // example 309 on a 768-pixel screen.
            GUI.Box(new UnityEngine.Rect(0, (UnityEngine.Screen.height - 150) / 2, UnityEngine.Screen.width, 190), string.Empty);
        }

        public virtual void LateUpdate()
        {
            Manager.instance.PlayMenuMusic();
        }

        public void Main()
        {
        }
    }
