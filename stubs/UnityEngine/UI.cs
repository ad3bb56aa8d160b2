// Stands in for Unity's UnityEngine.UI Image and Text: not Unity, only the members src/ calls.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;

        /// <summary>Kept within 0..1, as Unity keeps it.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }

    public class Text : Component
    {
        public string text = "";
    }
}
