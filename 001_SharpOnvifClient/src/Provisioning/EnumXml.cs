/*
 * Maps the provisioning direction enums to and from their XML text, with one ToXml method and one
 * Parse method per enum, for use when request bodies are written and read. Matching uses exact,
 * case-sensitive strings.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
	#region ENUMERATION TYPES :: GENERATED CODE

	internal static class EnumXml
	{
		public static string ToXml(FocusDirection value) { switch (value) { case FocusDirection.Near:
			return "Near"; 
			case FocusDirection.Far:
			return "Far"; 
			case FocusDirection.Auto:
			return "Auto"; 
			// Any value outside the named cases, such as an integer cast to the enum, yields null
			// rather than text.
			default: return null; } }

		public static FocusDirection ParseFocusDirection(string text) { switch (text) { case "Near":
			return FocusDirection.Near; 
			case "Far":
			return FocusDirection.Far; 
			case "Auto":
			return FocusDirection.Auto; 
			// Unknown, differently cased or null text falls back to Near instead of failing, so
			// both "near" and "Sideways" parse as Near.
			default: return FocusDirection.Near; }}

		public static string ToXml(PanDirection value) { switch (value) { case PanDirection.Left:
			return "Left"; 
			case PanDirection.Right:
			return "Right"; 
			default: return null; } }

		public static PanDirection ParsePanDirection(string text) { switch (text) { case "Left":
			return PanDirection.Left; 
			case "Right":
			return PanDirection.Right; 
			// Unmatched text likewise returns Left, so "Right " with a trailing space reads as
			// Left.
			default: return PanDirection.Left; }}

		public static string ToXml(RollDirection value) { switch (value) { case RollDirection.Clockwise:
			return "Clockwise"; 
			case RollDirection.Counterclockwise:
			return "Counterclockwise"; 
			case RollDirection.Auto:
			return "Auto"; 
			default: return null; } }

		public static RollDirection ParseRollDirection(string text) { switch (text) { case "Clockwise":
			return RollDirection.Clockwise; 
			case "Counterclockwise":
			return RollDirection.Counterclockwise; 
			case "Auto":
			return RollDirection.Auto; 
			// Any text other than the three exact names reads as Clockwise.
			default: return RollDirection.Clockwise; }}

		public static string ToXml(TiltDirection value) { switch (value) { case TiltDirection.Up:
			return "Up"; 
			case TiltDirection.Down:
			return "Down"; 
			default: return null; } }

		public static TiltDirection ParseTiltDirection(string text) { switch (text) { case "Up":
			return TiltDirection.Up; 
			case "Down":
			return TiltDirection.Down; 
			default: return TiltDirection.Up; }}

		public static string ToXml(ZoomDirection value) { switch (value) { case ZoomDirection.Wide:
			return "Wide"; 
			case ZoomDirection.Telephoto:
			return "Telephoto"; 
			default: return null; } }

		public static ZoomDirection ParseZoomDirection(string text) { switch (text) { case "Wide":
			return ZoomDirection.Wide; 
			case "Telephoto":
			return ZoomDirection.Telephoto; 
			// Unmatched text returns Wide, and Telephoto must match exactly.
			default: return ZoomDirection.Wide; }}
	}

	#endregion
}
