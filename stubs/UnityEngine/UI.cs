// Stand-in for Unity's UI (UnityEngine.UI), which is not rebuilt here: only the members that the
// scripts call, plus Button.onClick for the scene's wiring.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Graphic : Component
    {
        internal float alpha = 1f;

        /// <summary>
        /// Sets the alpha at once; the fade's duration is not played.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            this.alpha = alpha;
        }
    }

    public class Image : Graphic
    {
        public Sprite overrideSprite;
    }

    public class RawImage : Graphic
    {
    }

    public class Selectable : Component
    {
        public bool interactable = true;
        public Image image = new Image();
    }

    public class Button : Selectable
    {
        public Action onClick;
    }

    public class Slider : Selectable
    {
        public float value;
    }
}
