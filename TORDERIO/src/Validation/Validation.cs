/*
 * Builds one validation message from an ordered list of parts and renders it as HTML or plain
 * text, with unit-dependent wording and values. ValidationMessage turns its constructor arguments
 * into Part objects. Its ToString, ToText and Replace join the parts' renderings in that same
 * order. Each part gets a unique UID, which ends up as the id of its HTML span, so browser mouse
 * and click events can be routed back to that part's virtual handlers. FieldReference and
 * ClickableString react to those events, and the unit parts choose or convert text for English or
 * Metric display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO.Validation
{
	/// <summary>
	/// An ordered list of parts forming one message; plain objects become literal text.
	/// </summary>
	public class ValidationMessage : IEnumerable<Part>
	{
		/// <summary>
		/// Insertion order is kept, so enumeration and rendering follow the order of the
		/// constructor arguments.
		/// </summary>
		private readonly List<Part> _parts = new List<Part>();

		public ValidationMessage(string group, string name, ValidationSeverity severity, params object[] parts)
		{
			Name = name;
			Group = group;
			Severity = severity;
			// Metric is the default until Replace stores other units.
			Unit = MeasurementUnits.Metric;

			// A Part is kept as is, a string becomes a literal, and any other object becomes a
			// literal of its ToString; a null entry throws NullReferenceException on o.ToString().
			foreach (object o in parts)
				if (o is Part) _parts.Add((Part)o);
				else _parts.Add(new StringLiteral(o as string ?? o.ToString()));
		}

		public string Name { get; set; }
		public string Group { get; set; }
		public MeasurementUnits Unit { get; set; }
		public ValidationSeverity Severity { get; set; }

		public IEnumerable<Control> ReferencedControls()
		{
			// Yields the Control of each FieldReference in message order, including null when a
			// reference was built with the parameterless constructor.
			return _parts.OfType<FieldReference>().Select(fieldReference => fieldReference.Control);
		}

		public IEnumerable<ClickableString> ClickableControls()
		{
			return _parts.OfType<ClickableString>();
		}

		public override string ToString()
		{
			return string.Join( "", _parts.Select( p => p.ToString( Unit, MessageFormat.HTML ) ).ToArray() );
		}

		public string ToText()
		{
			return string.Join( "", _parts.Select( p => p.ToString( Unit, MessageFormat.TEXT ) ).ToArray() );
		}

		public string Replace(MeasurementUnits units, string token, Func<string, string> globalTokens)
		{
			// Stores the units so later ToString and ToText calls use the units last rendered.
			Unit = units;
			
			// {{body}} uses the parts' default HTML format; for example, a Warning severity
			// renders as "warning".
			switch (token.ToLower())
			{
				case "{{body}}":
					return string.Join("", _parts.Select(p => p.ToString(units)).ToArray());
				case "{{severity}}":
					return Severity.ToString().ToLower();
				default:
					// Any other token goes to the callback already lower-cased; with no callback
					// it renders as an empty string.
					if (globalTokens != null) return globalTokens(token.ToLower());
					break;
			}

			return "";
		}

		//Implement IEnumerable<Part>

		public IEnumerator<Part> GetEnumerator()
		{
			return _parts.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _parts.GetEnumerator();
		}
	}

	public abstract class Part
	{
		/// <summary>
		/// Calls made through a Part reference take this declaration's HTML default, whatever
		/// default an override declares.
		/// </summary>
		public abstract string ToString(MeasurementUnits units, MessageFormat Format = MessageFormat.HTML);

		protected Part()
		{
			// A fresh GUID per part gives each rendered span a unique id for mapping DOM events
			// back.
			UID = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// The base handlers do nothing, so each subclass overrides only the events it reacts to.
		/// </summary>
		public virtual void OnMouseOver(object sender, HtmlElementEventArgs htmlElementEventArgs)
		{
		}

		public virtual void OnMouseLeave(object sender, HtmlElementEventArgs htmlElementEventArgs)
		{
		}

		public virtual void OnClick(object sender, HtmlElementEventArgs htmlElementEventArgs)
		{
		}

		public string UID { get; private set; }
	}

	/// <summary>
	/// Names a form control inside a message; hovering highlights the control and clicking focuses
	/// it.
	/// </summary>
	public class FieldReference : Part
	{
		public FieldReference()
		{
			
		}

		public FieldReference(string name, Control control)
		{
			Name = name;
			Control = control;
		}

		public override void OnMouseOver( object sender, HtmlElementEventArgs htmlElementEventArgs )
		{
			base.OnMouseOver( sender, htmlElementEventArgs );
			Highlight();
		}

		public override void OnMouseLeave( object sender, HtmlElementEventArgs htmlElementEventArgs )
		{
			base.OnMouseLeave( sender, htmlElementEventArgs );
			Reset();
		}

		public override void OnClick( object sender, HtmlElementEventArgs htmlElementEventArgs )
		{
			base.OnClick( sender, htmlElementEventArgs );
			// Text boxes also get all their text selected, so typing replaces the current value.
			Control.Focus();

			var textBox = Control as TextBoxBase;

			if( textBox != null )
				textBox.SelectAll();
		}

		public string Name { get; set; }
		public Control Control { get; set; }
		public Color OriginalColor { get; private set; }
		public bool IsHighlighted { get; private set; }

		public bool Highlight()
		{
			// The original color is saved only on the first highlight, so repeated mouse-overs
			// cannot save yellow as the original.
			if( !IsHighlighted )
			{
				OriginalColor = Control.BackColor;
				Control.BackColor = Color.Yellow;
				IsHighlighted = true;
				return true;
			}

			return false;
		}

		public bool Reset()
		{
			// Restores the saved color only after a Highlight, and returns whether anything
			// changed, so a leave without a matching over is harmless.
			if( IsHighlighted )
			{
				Control.BackColor = OriginalColor;
				IsHighlighted = false;
				return true;
			}

			return false;
		}

		public override string ToString(MeasurementUnits units, MessageFormat Format = MessageFormat.HTML)
		{
			switch (Format)
				{
				case MessageFormat.HTML:
					// Name is inserted as is, so any HTML in it is rendered as markup.
					return string.Format("<span id=\"{1}\" class=\"control-ref\">{0}</span>", Name, UID);
				default:
					return Name;
				}
		}
	}

	/// <summary>
	/// Text that runs a caller-supplied handler when its span is clicked.
	/// </summary>
	public class ClickableString : Part
	{
		public ClickableString()
		{
			
		}

		public ClickableString(EventHandler click, string text)
			: this()
		{
			Text = text;
			Click = click;
		}

		public string Text { get; set; }
		public EventHandler Click { get; set; }

		public override void OnClick( object sender, HtmlElementEventArgs htmlElementEventArgs )
		{
			base.OnClick( sender, htmlElementEventArgs );

			// A null Click makes the click a no-op.
			if( Click != null )
				Click( sender, htmlElementEventArgs );
		}

		public override string ToString(MeasurementUnits units, MessageFormat Format = MessageFormat.HTML)
		{
			switch (Format)
			{
				case MessageFormat.HTML:
					// Text is inserted without escaping, the same as FieldReference.Name.
					return string.Format("<span id=\"{1}\" class=\"control-clickable\">{0}</span>", Text, UID);
				default:
					return Text;
			}
		}
	}

	/// <summary>
	/// Plain text of a message, the same in every unit system and format.
	/// </summary>
	public class StringLiteral : Part
	{
		public StringLiteral(string text)
		{
			Text = text;
		}

		public string Text { get; set; }

		public override string ToString(MeasurementUnits units, MessageFormat Format = MessageFormat.HTML)
		{
			return Text;
		}
	}

	/// <summary>
	/// Chooses between two fixed texts by unit system; the format argument has no effect.
	/// </summary>
	public class UnitConditionalString : Part
	{
		public UnitConditionalString( string englishText, string metricText )
		{
			EnglishText = englishText;
			MetricText = metricText;
		}

		public string EnglishText { get; set; }
		public string MetricText { get; set; }

		public override string ToString(MeasurementUnits units, MessageFormat Format = MessageFormat.HTML)
		{
			switch (Format)
				{
				default:
					// Any units value other than Metric picks EnglishText.
					return units == MeasurementUnits.Metric ? MetricText : EnglishText;
				}
			}
	}

	public class UnitConvertingString : Part
	{
		/// <summary>
		/// With "0,0.##", 1234.5 shows as "1,234.5" and 0.5 as "00.5".
		/// </summary>
		public const string DefaultFormatSansUnit = "{0:0,0.##}";
		/// <summary>
		/// With English units, 1234.5 renders as "1,234.5" followed by a space and EnglishUnits.
		/// </summary>
		public const string DefaultFormat = "{0:0,0.##} {1}";

		/// <summary>
		/// Takes both unit names from the converter, so a null source throws.
		/// </summary>
		public UnitConvertingString( double englishValue, TextBoxUnitConverter source )
			: this( DefaultFormat, englishValue, source.UnitsEnglish, source.UnitsMetric )
		{}

		public UnitConvertingString( string format, double englishValue, string englishUnits, string metricUnits )
		{
			Format      = format;
			EnglishValue = englishValue;
			EnglishUnits = englishUnits;
			MetricUnits = metricUnits;
		}

		public UnitConvertingString( double englishValue, string englishUnits, string metricUnits )
			: this( DefaultFormat, englishValue, englishUnits, metricUnits )
		{}

		public string Format { get; set; }
		public double EnglishValue { get; set; }
		public string EnglishUnits { get; set; }
		public string MetricUnits { get; set; }

		/// <summary>
		/// Values are held in English units and converted only for metric display.
		/// </summary>
		public override string ToString(MeasurementUnits units, MessageFormat FormatText = MessageFormat.HTML)
		{
				// Metric converts the stored English value through UnitConverter.convert before
				// formatting. The format argument is ignored, and a Format without {1}, such as
				// DefaultFormatSansUnit, leaves out the unit name.
				return string.Format(Format,
										 units == MeasurementUnits.Metric
											 ? UnitConverter.convert(EnglishValue, EnglishUnits, MetricUnits)
											 : EnglishValue,
							units == MeasurementUnits.Metric ? MetricUnits : EnglishUnits);
			}

	}
}
