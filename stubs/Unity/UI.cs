// Stand-in for Unity's UI (UnityEngine.UI), TextMeshPro (TMPro) and the drag-and-drop event interfaces
// (UnityEngine.EventSystems): components that hold what they show; nothing is drawn. Not Unity itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Slider : Component
    {
        float current;
        public float minValue { get; set; } = 0f;
        public float maxValue { get; set; } = 1f;
        /// <summary>Kept between minValue and maxValue, as Unity's slider does.</summary>
        public float value { get => current; set => current = value < minValue ? minValue : value > maxValue ? maxValue : value; }
        public float normalizedValue => maxValue == minValue ? 0f : (value - minValue) / (maxValue - minValue);
    }

    public class Dropdown : Component
    {
        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }

        public List<OptionData> options { get; set; } = new List<OptionData>();

        /// <summary>Appends to the options already there.</summary>
        public void AddOptions(List<string> options) => this.options.AddRange(options.Select(o => new OptionData(o)));
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class PointerEventData
    {
        /// <summary>The object being dragged.</summary>
        public GameObject pointerDrag { get; set; }
        public Vector2 position { get; set; }
    }
}
