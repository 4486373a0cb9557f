// Stands in for Candlelight's HyperText (a rich-text renderer with clickable links) and the types
// beside it that the scripts name. Nothing is laid out or drawn: the component holds its
// settings, finds the links written in its text as <a name="...">...</a>, and treats its whole
// rectangle as the hitbox of the first link, so pointer events fire the link events for it.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Candlelight
{
    /// <summary>An object that hands a text to a HyperText.</summary>
    public interface ITextSource { }

    /// <summary>Padding on the four sides of a rectangle, fixed once made.</summary>
    public sealed class ImmutableRectOffset
    {
        public ImmutableRectOffset(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Right { get; private set; }
        public int Top { get; private set; }
        public int Bottom { get; private set; }
    }
}

namespace Candlelight.UI
{
    /// <summary>An asset of text and link styles shared by HyperText components.</summary>
    public class HyperTextStyles : UnityEngine.Object
    {
        /// <summary>The look of a link.</summary>
        public class LinkStyle { }

        public LinkStyle DefaultLinkStyle { get; set; } = new LinkStyle();
    }

    public class HyperText : Text, IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler
    {
        /// <summary>A link event; its argument is the name of the link.</summary>
        [System.Serializable]
        public class HyperlinkEvent : UnityEvent<string> { }

        static readonly HyperTextStyles.LinkStyle noStylesLinkStyle = new HyperTextStyles.LinkStyle();
        static readonly Regex linkTag = new Regex("<a\\s+name\\s*=\\s*\"([^\"]*)\"\\s*>", RegexOptions.IgnoreCase);
        static readonly Regex quadTag = new Regex("<quad\\b", RegexOptions.IgnoreCase);

        List<string> links;
        string linksOfText;
        bool pressed;

        public float UIVertexWidth { get; set; }
        public float UIVertexHeight { get; set; }
        public HyperTextStyles Styles { get; set; }
        public ITextSource InputTextSource { get; set; }
        public bool Interactable { get; set; } = true;
        /// <summary>Whether the text itself, and not only its links, takes raycasts.</summary>
        public bool ReceiveTextRaycast { get; set; } = true;
        public ImmutableRectOffset LinkHitboxPadding { get; set; }
        public Material QuadMaterial { get; set; }
        public bool ShouldOverrideStylesFontColor { get; set; }
        public bool ShouldOverrideStylesFontSize { get; set; }
        public bool ShouldOverrideStylesFontStyle { get; set; }
        public bool ShouldOverrideStylesLineSpacing { get; set; }
        public bool ShouldOverrideLinkHitboxPadding { get; set; }

        public UnityEvent OnClick { get; } = new UnityEvent();
        public HyperlinkEvent OnLinkClick { get; } = new HyperlinkEvent();
        public HyperlinkEvent OnLinkEnter { get; } = new HyperlinkEvent();
        public HyperlinkEvent OnLinkExit { get; } = new HyperlinkEvent();
        public HyperlinkEvent OnLinkPress { get; } = new HyperlinkEvent();
        public HyperlinkEvent OnLinkRelease { get; } = new HyperlinkEvent();

        public HyperTextStyles.LinkStyle DefaultLinkStyle { get { return Styles != null ? Styles.DefaultLinkStyle : noStylesLinkStyle; } }
        public Material DefaultQuadMaterial { get { return defaultMaterial; } }
        public Material QuadMaterialForRendering { get { return QuadMaterial != null ? QuadMaterial : DefaultQuadMaterial; } }
        public Color DefaultTextColor { get { return color; } }
        public FontStyle DefaultTextStyle { get { return fontStyle; } }
        public int FontSizeToUse { get { return fontSize; } }
        public Font FontToUse { get { return font; } }

        /// <summary>The link names in the text, in order; read again when the text changes.</summary>
        List<string> Links
        {
            get
            {
                if (links == null || linksOfText != text)
                {
                    linksOfText = text;
                    links = new List<string>();
                    foreach (Match m in linkTag.Matches(text)) links.Add(m.Groups[1].Value);
                }
                return links;
            }
        }

        string DefaultLink { get { return Links.Count > 0 ? Links[0] : null; } }

        public void ClearGeometryTempData() { links = null; }
        public void ClearProcessTextTempData() { links = null; }

        public override bool Raycast(Vector2 sp, Camera eventCamera)
        {
            return (ReceiveTextRaycast || DefaultLink != null) && base.Raycast(sp, eventCamera);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (!Interactable) return;
            OnClick.Invoke();
            if (DefaultLink != null) OnLinkClick.Invoke(DefaultLink);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (!Interactable || DefaultLink == null) return;
            pressed = true;
            OnLinkPress.Invoke(DefaultLink);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (!pressed) return;
            pressed = false;
            if (DefaultLink != null) OnLinkRelease.Invoke(DefaultLink);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (Interactable && DefaultLink != null) OnLinkEnter.Invoke(DefaultLink);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (Interactable && DefaultLink != null) OnLinkExit.Invoke(DefaultLink);
        }

        /// <summary>Acts as a click on the first link, with no pointer.</summary>
        public void OnClickDefaultLink()
        {
            if (Interactable && DefaultLink != null) OnLinkClick.Invoke(DefaultLink);
        }

        /// <summary>Whether the first line holds an emoji: a quad tag or a character outside the basic plane.</summary>
        public bool CheckFirstLineHaveEmoji()
        {
            string first = text.Split('\n')[0];
            if (quadTag.IsMatch(first)) return true;
            foreach (char c in first) if (char.IsSurrogate(c)) return true;
            return false;
        }
    }
}
