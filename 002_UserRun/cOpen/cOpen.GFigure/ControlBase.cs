using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using cOpen.GFigure.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace cOpen.GFigure
{
    /// <summary>
    /// Base of the controls placed on a layout page. Layout files are read with Newtonsoft.Json,
    /// so the saved settings are public settable properties.
    /// </summary>
    public abstract class ControlBase : UserControl, IUserBase
    {
        public abstract ControlType ControlType { get; }

        /// <summary>
        /// Page that this control belongs to or switches to.
        /// </summary>
        public string SkipPageID { get; set; }

        /// <summary>
        /// Background; saved as "back", a brush text such as "#FF202020".
        /// </summary>
        [JsonProperty("back")]
        [JsonConverter(typeof(BrushJsonConverter))]
        public Brush BgColor
        {
            get { return Background; }
            set { Background = value; }
        }

        /// <summary>
        /// Background image, used as BgColor when the background is a picture.
        /// </summary>
        public BrushImage BgImage { get; set; } = new BrushImage();

        public double Pt_X { get; set; }

        public double Pt_Y { get; set; }

        public int ZIndex { get; set; }
    }

    /// <summary>
    /// A control that can carry the serial info of the page it switches to.
    /// </summary>
    public abstract class LabelControl : ControlBase
    {
        public ISerialInfo SerialInfo { get; private set; }

        public void InitSerialInfo(ISerialInfo info)
        {
            SerialInfo = info;
        }
    }

    /// <summary>
    /// An image for a brush: BrushImg holds the picture as Base64 text or as a file path.
    /// </summary>
    public class BrushImage
    {
        private string brushImg;
        private ImageBrush bushImage;

        public string BrushImg
        {
            get { return brushImg; }
            set
            {
                brushImg = value;
                bushImage = null;
            }
        }

        /// <summary>
        /// The picture as a brush; null without a picture.
        /// </summary>
        [JsonIgnore]
        public ImageBrush BushImage
        {
            get
            {
                if (bushImage == null && !string.IsNullOrEmpty(brushImg))
                {
                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    var bytes = new byte[brushImg.Length];
                    if (Convert.TryFromBase64String(brushImg, bytes, out int length))
                    {
                        image.StreamSource = new MemoryStream(bytes, 0, length);
                    }
                    else
                    {
                        image.UriSource = new Uri(Path.GetFullPath(brushImg));
                    }
                    image.EndInit();
                    image.Freeze();
                    bushImage = new ImageBrush(image);
                }
                return bushImage;
            }
        }
    }

    /// <summary>
    /// Reads a brush from its text form ("Red", "#FF00FF00"). Empty text, a non-text value or
    /// text that is not a brush gives null.
    /// </summary>
    internal class BrushJsonConverter : JsonConverter
    {
        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(Brush).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            var text = token.Type == JTokenType.String ? (string)token : null;
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            try
            {
                return new BrushConverter().ConvertFromInvariantString(text);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
