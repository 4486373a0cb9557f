// Stands in for the Unity engine: the UI controls (Selectable, Button, Toggle, Slider, Scrollbar,
// ScrollRect, InputField, Dropdown), layout components, canvas scaler and graphic raycaster.
// Controls hold their values and fire their events; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }
        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    normalColor = Color.white, highlightedColor = new Color32(245, 245, 245, 255), pressedColor = new Color32(200, 200, 200, 255),
                    disabledColor = new Color32(200, 200, 200, 128), colorMultiplier = 1f, fadeDuration = 0.1f,
                };
            }
        }
    }

    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
        public bool interactable { get; set; } = true;
        protected bool isPointerInside { get; private set; }
        protected bool isPointerDown { get; private set; }
        protected bool hasSelection { get; private set; }

        /// <summary>Interactable, and no enabled canvas group above turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            if (!interactable) return false;
            foreach (CanvasGroup g in CanvasGroup.Over(transform)) if (!g.interactable) return false;
            return true;
        }

        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (IsInteractable() && EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject, eventData);
            isPointerDown = true;
        }
        public virtual void OnPointerUp(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) isPointerDown = false; }
        public virtual void OnPointerEnter(PointerEventData eventData) { isPointerInside = true; }
        public virtual void OnPointerExit(PointerEventData eventData) { isPointerInside = false; }
        public virtual void OnSelect(BaseEventData eventData) { hasSelection = true; }
        public virtual void OnDeselect(BaseEventData eventData) { hasSelection = false; }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
        void Press() { if (IsActive() && IsInteractable()) onClick.Invoke(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        bool on;
        ToggleGroup toggleGroup;

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        /// <summary>The check mark: shown while the toggle is on.</summary>
        public Graphic graphic { get; set; }
        public bool isOn { get { return on; } set { Set(value, true); } }
        public ToggleGroup group
        {
            get { return toggleGroup; }
            set
            {
                if (toggleGroup != null) toggleGroup.UnregisterToggle(this);
                toggleGroup = value;
                if (value == null) return;
                value.RegisterToggle(this);
                if (on) value.NotifyToggleOn(this);
            }
        }

        /// <summary>In a group that allows no switch off, the last toggle on stays on.</summary>
        void Set(bool value, bool sendCallback)
        {
            if (!value && toggleGroup != null && !toggleGroup.allowSwitchOff && on && !toggleGroup.ActiveToggles().Any(t => t != this)) value = true;
            if (on == value) return;
            on = value;
            if (on && toggleGroup != null) toggleGroup.NotifyToggleOn(this);
            if (graphic != null) graphic.canvasRenderer.SetAlpha(on ? 1f : 0f);
            if (sendCallback) onValueChanged.Invoke(on);
        }

        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Flip(); }
        public virtual void OnSubmit(BaseEventData eventData) { Flip(); }
        void Flip() { if (IsActive() && IsInteractable()) isOn = !isOn; }
    }

    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff { get; set; }

        public void RegisterToggle(Toggle toggle) { if (!toggles.Contains(toggle)) toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { toggles.Remove(toggle); }
        /// <summary>Turns every other toggle of the group off.</summary>
        public void NotifyToggleOn(Toggle toggle) { foreach (Toggle t in toggles.ToArray()) if (t != toggle) t.isOn = false; }
        public bool AnyTogglesOn() { return toggles.Any(t => t.isOn); }
        public IEnumerable<Toggle> ActiveToggles() { return toggles.Where(t => t.isOn); }
        public void SetAllTogglesOff()
        {
            bool allow = allowSwitchOff;
            allowSwitchOff = true;
            foreach (Toggle t in toggles.ToArray()) t.isOn = false;
            allowSwitchOff = allow;
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        float min, max = 1f, current;
        bool whole;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get { return min; } set { min = value; Set(current, true); } }
        public float maxValue { get { return max; } set { max = value; Set(current, true); } }
        public bool wholeNumbers { get { return whole; } set { whole = value; Set(current, true); } }
        public virtual float value { get { return whole ? Mathf.Round(current) : current; } set { Set(value, true); } }
        public float normalizedValue
        {
            get { return Mathf.Approximately(min, max) ? 0f : Mathf.InverseLerp(min, max, value); }
            set { this.value = Mathf.Lerp(min, max, value); }
        }

        protected virtual void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, min, max);
            if (whole) v = Mathf.Round(v);
            if (current == v) return;
            current = v;
            if (sendCallback) onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }

        float current, barSize = 0.2f;

        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float size { get { return barSize; } set { barSize = Mathf.Clamp01(value); } }
        public int numberOfSteps { get; set; }
        /// <summary>From 0 to 1, on one of numberOfSteps steps when there are more than one.</summary>
        public float value
        {
            get { return numberOfSteps > 1 ? Mathf.Round(current * (numberOfSteps - 1)) / (numberOfSteps - 1) : current; }
            set
            {
                float before = this.value;
                current = Mathf.Clamp01(value);
                if (this.value != before) onValueChanged.Invoke(this.value);
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        protected RectTransform viewRect { get { return viewport != null ? viewport : transform as RectTransform; } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
        }
        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(value, 1); } }
        public void StopMovement() { velocity = Vector2.zero; }

        /// <summary>The content's rectangle in the view's space.</summary>
        Rect ContentInView()
        {
            var corners = new Vector3[4];
            content.GetWorldCorners(corners);
            Vector3 a = viewRect.InverseTransformPoint(corners[0]), b = viewRect.InverseTransformPoint(corners[2]);
            return Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
        }

        /// <summary>0 when the content's start edge is at the view's start (left, bottom), 1 at its end.</summary>
        float GetNormalized(int axis)
        {
            if (content == null || viewRect == null) return 0f;
            Rect view = viewRect.rect, bounds = ContentInView();
            float hidden = bounds.size[axis] - view.size[axis];
            if (hidden <= 0f) return view.min[axis] > bounds.min[axis] ? 1f : 0f;
            return (view.min[axis] - bounds.min[axis]) / hidden;
        }

        void SetNormalized(float value, int axis)
        {
            if (content == null || viewRect == null) return;
            Rect view = viewRect.rect, bounds = ContentInView();
            float hidden = Mathf.Max(0f, bounds.size[axis] - view.size[axis]);
            // Unlike Unity's ScrollRect, this moves localPosition rather than anchoredPosition,
            // leaves velocity alone, and fires onValueChanged at once; Unity zeroes the velocity
            // on the moved axis and reports the change from its late update.
            float delta = view.min[axis] - value * hidden - bounds.min[axis];
            if (Mathf.Abs(delta) < 0.001f) return;
            Vector3 p = content.localPosition;
            p[axis] += delta;
            content.localPosition = p;
            onValueChanged.Invoke(normalizedPosition);
        }
    }

    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        string value = "";
        Text label;

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public ContentType contentType { get; set; }
        public LineType lineType { get; set; }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }
        public int characterLimit { get; set; }
        public bool readOnly { get; set; }
        public Graphic placeholder { get; set; }
        public Text textComponent { get { return label; } set { label = value; ShowText(); } }
        public bool isFocused { get; private set; }

        /// <summary>Cut to the character limit; a change is shown in the label and reported.</summary>
        public string text
        {
            get { return value; }
            set
            {
                string v = value ?? "";
                // Only the length is limited here; Unity's InputField also drops characters its
                // content type's validation rejects, such as letters in an IntegerNumber field.
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == this.value) return;
                this.value = v;
                ShowText();
                onValueChanged.Invoke(v);
            }
        }

        void ShowText()
        {
            if (label != null) label.text = contentType == ContentType.Password || contentType == ContentType.Pin ? new string('*', value.Length) : value;
            if (placeholder != null) placeholder.enabled = value.Length == 0;
        }

        /// <summary>
        /// Focus is set at once; Unity's InputField only marks the field for activation and sets
        /// isFocused during its next late update.
        /// </summary>
        public void ActivateInputField() { if (IsActive() && IsInteractable()) isFocused = true; }
        /// <summary>Ends the edit: the field loses focus and reports its text.</summary>
        public void DeactivateInputField()
        {
            if (!isFocused) return;
            isFocused = false;
            onEndEdit.Invoke(value);
        }
        public override void OnSelect(BaseEventData eventData) { base.OnSelect(eventData); ActivateInputField(); }
        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public OptionData(Sprite image) { this.image = image; }
            public OptionData(string text, Sprite image) { this.text = text; this.image = image; }
            public string text { get; set; }
            public Sprite image { get; set; }
        }
        public class DropdownEvent : UnityEvent<int> { }

        int current;

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public RectTransform template { get; set; }
        public Text captionText { get; set; }
        public Image captionImage { get; set; }
        public Text itemText { get; set; }
        public Image itemImage { get; set; }

        /// <summary>An index into options; a change is shown in the caption and reported.</summary>
        public int value
        {
            get { return current; }
            set
            {
                if (value == current || options.Count == 0) return;
                current = Mathf.Clamp(value, 0, options.Count - 1);
                RefreshShownValue();
                onValueChanged.Invoke(current);
            }
        }

        /// <summary>Opens the list of options; nothing is drawn.</summary>
        public void Show() { }
        public void RefreshShownValue()
        {
            OptionData data = current >= 0 && current < options.Count ? options[current] : new OptionData();
            if (captionText != null) captionText.text = data.text ?? "";
            if (captionImage != null) { captionImage.sprite = data.image; captionImage.enabled = data.image != null; }
        }

        public void AddOptions(List<OptionData> newOptions) { options.AddRange(newOptions); RefreshShownValue(); }
        public void AddOptions(List<string> newOptions) { options.AddRange(newOptions.Select(s => new OptionData(s))); RefreshShownValue(); }
        public void AddOptions(List<Sprite> newOptions) { options.AddRange(newOptions.Select(s => new OptionData(s))); RefreshShownValue(); }
        public void ClearOptions() { options.Clear(); current = 0; RefreshShownValue(); }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
    }

    public interface ILayoutElement
    {
        float minWidth { get; }
        float preferredWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
    }
    public interface ILayoutController { void SetLayoutHorizontal(); void SetLayoutVertical(); }
    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
        public float flexibleWidth { get; set; } = -1f;
        public float flexibleHeight { get; set; } = -1f;
    }

    /// <summary>
    /// Only settings are held here: Unity's layout groups size and place their children and also
    /// act as layout elements, so a ContentSizeFitter beside them fits their children, but this
    /// stub moves no child and is not an ILayoutElement, so the fitter below never sees it.
    /// </summary>
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
    }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft, UpperRight, LowerLeft, LowerRight }
        public enum Axis { Horizontal, Vertical }
        public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }

        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; }
        public Corner startCorner { get; set; }
        public Axis startAxis { get; set; }
        public Constraint constraint { get; set; }
        public int constraintCount { get; set; } = 2;
    }

    /// <summary>Sizes its rectangle to the minimum or preferred size of the layout elements beside it.</summary>
    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }

        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }

        public virtual void SetLayoutHorizontal() { Fit(0, horizontalFit); }
        public virtual void SetLayoutVertical() { Fit(1, verticalFit); }
        /// <summary>
        /// Refits on every frame; Unity's ContentSizeFitter has no such per-frame update and refits
        /// only when its layout is marked for rebuild.
        /// </summary>
        void LateUpdate() { SetLayoutHorizontal(); SetLayoutVertical(); }

        void Fit(int axis, FitMode fit)
        {
            var rt = transform as RectTransform;
            if (fit == FitMode.Unconstrained || rt == null) return;
            float min = 0f, preferred = 0f;
            foreach (ILayoutElement e in GetComponents<ILayoutElement>())
            {
                if (e is Behaviour b && !b.isActiveAndEnabled || e is LayoutElement le && le.ignoreLayout) continue;
                float m = axis == 0 ? e.minWidth : e.minHeight, p = axis == 0 ? e.preferredWidth : e.preferredHeight;
                min = Mathf.Max(min, m);
                preferred = Mathf.Max(preferred, Mathf.Max(m, p));
            }
            rt.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, fit == FitMode.MinSize ? min : preferred);
        }
    }

    /// <summary>
    /// Holds settings only: Unity's CanvasScaler computes a scale factor from these each update and
    /// applies it to the Canvas, while this stub never changes the canvas scale.
    /// </summary>
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
    }

    /// <summary>Finds the graphics of its canvas under a screen point, topmost first.</summary>
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None, TwoD, ThreeD, All }

        public bool ignoreReversedGraphics { get; set; } = true;
        /// <summary>
        /// Stored but never read by Raycast; Unity's GraphicRaycaster uses it to cast 2D or 3D
        /// physics rays so that colliders in front of the canvas block the graphics.
        /// </summary>
        public BlockingObjects blockingObjects { get; set; }
        Canvas canvas { get { return GetComponent<Canvas>(); } }
        bool Overlay { get { return canvas.renderMode == RenderMode.ScreenSpaceOverlay || canvas.renderMode == RenderMode.ScreenSpaceCamera && canvas.worldCamera == null; } }

        public override int sortOrderPriority { get { return canvas.renderMode == RenderMode.ScreenSpaceOverlay ? canvas.sortingOrder : base.sortOrderPriority; } }
        public override int renderOrderPriority { get { return canvas.renderMode == RenderMode.ScreenSpaceOverlay ? canvas.rootCanvas.sortingOrder : base.renderOrderPriority; } }
        public override Camera eventCamera { get { return Overlay ? null : canvas.worldCamera != null ? canvas.worldCamera : Camera.main; } }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas c = canvas;
            if (c == null) return;
            Camera cam = eventCamera;
            Vector3 look = cam != null ? cam.transform.forward : Vector3.forward;
            Graphic[] graphics = GetComponentsInChildren<Graphic>();
            // Depth here is the index in GetComponentsInChildren order, so later children are
            // tried first and get higher depth; Unity takes depth from each graphic's canvas
            // renderer draw order instead.
            for (int depth = graphics.Length - 1; depth >= 0; depth--)
            {
                Graphic g = graphics[depth];
                if (!g.raycastTarget || !g.isActiveAndEnabled || g.rectTransform == null || g.canvas != c) continue;
                if (ignoreReversedGraphics && Vector3.Dot(look, g.transform.rotation * Vector3.forward) <= 0f) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam) || !g.Raycast(eventData.position, cam)) continue;
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = g.gameObject, module = this, index = resultAppendList.Count, depth = depth,
                    distance = cam != null ? Vector3.Dot(look, g.transform.position - cam.transform.position) : 0f,
                    sortingLayer = c.sortingLayerID, sortingOrder = c.sortingOrder, screenPosition = eventData.position,
                });
            }
        }
    }
}
